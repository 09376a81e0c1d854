// Stand-in for the application framework's busy dialog contract (outside code that cannot be had); the host provides the dialog. No WPF type.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    /// <summary>
    /// A non-modal dialog shown while background work runs.
    /// </summary>
    public interface IBusyDialogViewModel
    {
        void Show(string message);

        void Close();
    }
}
