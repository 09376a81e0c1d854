// Stand-in for the application framework's error dialog contract (outside code that cannot be had); the host provides the dialog. WPF only in the MessageBoxResult returns.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Shows an error message and returns the user's answer.
    /// </summary>
    public interface IErrorDialogViewModel
    {
        MessageBoxResult ShowError(RalsatraMessageBase message, string caption);

        /// <param name="showCancel">Whether the dialog offers Cancel besides OK.</param>
        /// <param name="formatter">How the message is laid out.</param>
        MessageBoxResult ShowError(RalsatraMessageBase message, string caption, bool showCancel, Formatter formatter);
    }
}
