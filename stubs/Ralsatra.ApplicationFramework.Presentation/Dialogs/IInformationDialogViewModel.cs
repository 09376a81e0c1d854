// Stand-in for the application framework's information dialog contract (outside code that cannot be had); the host provides the dialog. No WPF type: no caller reads an answer.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Shows an information message.
    /// </summary>
    public interface IInformationDialogViewModel
    {
        void ShowInformation(RalsatraMessageBase message, string caption);

        /// <param name="asWarning">Whether the dialog shows the warning icon instead of the information icon.</param>
        /// <param name="formatter">How the message is laid out.</param>
        void ShowInformation(RalsatraMessageBase message, string caption, bool asWarning, Formatter formatter);
    }
}
