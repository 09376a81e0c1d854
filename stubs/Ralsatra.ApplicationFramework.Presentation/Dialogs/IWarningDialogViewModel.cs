// Stand-in for the application framework's warning dialog contract (outside code that cannot be had); the host provides the dialog. WPF only in the MessageBoxResult return.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Shows a warning and returns the user's answer (OK to go on).
    /// </summary>
    public interface IWarningDialogViewModel
    {
        MessageBoxResult ShowWarning(RalsatraMessageBase message, string caption);
    }
}
