// Stand-in for the application framework's confirmation dialog contract (outside code that cannot be had); the host provides the dialog. WPF only in the MessageBoxResult return.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Asks the user to confirm; OK confirms.
    /// </summary>
    public interface IConfirmationDialogViewModel
    {
        MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption);
    }
}
