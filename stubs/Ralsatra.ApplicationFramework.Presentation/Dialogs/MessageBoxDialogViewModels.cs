// Stand-in for the application framework's message dialogs (outside code that cannot be had). WPF: shown with MessageBox.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using System;
    using System.Linq;
    using System.Windows;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Shows errors in a message box.
    /// </summary>
    public class ErrorDialogViewModel : IErrorDialogViewModel
    {
        public MessageBoxResult ShowError(RalsatraMessageBase message, string caption)
        {
            return this.ShowError(message, caption, false, Formatter.None);
        }

        public MessageBoxResult ShowError(RalsatraMessageBase message, string caption, bool showCancel, Formatter formatter)
        {
            return MessageBoxDialog.Show(message, caption, showCancel ? MessageBoxButton.OKCancel : MessageBoxButton.OK, MessageBoxImage.Error, formatter);
        }
    }

    /// <summary>
    /// Shows warnings in a message box with OK and Cancel.
    /// </summary>
    public class WarningDialogViewModel : IWarningDialogViewModel
    {
        public MessageBoxResult ShowWarning(RalsatraMessageBase message, string caption)
        {
            return MessageBoxDialog.Show(message, caption, MessageBoxButton.OKCancel, MessageBoxImage.Warning, Formatter.None);
        }
    }

    /// <summary>
    /// Asks for confirmation in a message box with OK and Cancel.
    /// </summary>
    public class ConfirmationDialogViewModel : IConfirmationDialogViewModel
    {
        public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption)
        {
            return MessageBoxDialog.Show(message, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question, Formatter.None);
        }
    }

    /// <summary>
    /// Shows information in a message box.
    /// </summary>
    public class InformationDialogViewModel : IInformationDialogViewModel
    {
        public void ShowInformation(RalsatraMessageBase message, string caption)
        {
            this.ShowInformation(message, caption, false, Formatter.None);
        }

        public void ShowInformation(RalsatraMessageBase message, string caption, bool asWarning, Formatter formatter)
        {
            MessageBoxDialog.Show(message, caption, MessageBoxButton.OK, asWarning ? MessageBoxImage.Warning : MessageBoxImage.Information, formatter);
        }
    }

    internal static class MessageBoxDialog
    {
        internal static MessageBoxResult Show(RalsatraMessageBase message, string caption, MessageBoxButton buttons, MessageBoxImage image, Formatter formatter)
        {
            var text = message.ToStringUI();
            if (formatter == Formatter.FormatLine)
            {
                text = string.Join(Environment.NewLine, text.Split(',').Select(part => part.Trim()).Where(part => part.Length > 0));
            }

            return MessageBox.Show(text, caption, buttons, image);
        }
    }
}
