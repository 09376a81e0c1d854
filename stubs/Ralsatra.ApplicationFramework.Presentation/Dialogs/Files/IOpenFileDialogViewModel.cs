// Stand-in for the application framework's open file dialog contract (outside code that cannot be had); the host provides the dialog. WPF only in the MessageBoxResult return.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Windows;

    /// <summary>
    /// Lets the user choose an existing file.
    /// </summary>
    public interface IOpenFileDialogViewModel
    {
        /// <summary>
        /// Gets the path chosen by the last <see cref="ShowDialog"/> that returned OK.
        /// </summary>
        string SelectedPath { get; }

        MessageBoxResult ShowDialog(string title, string initialPath, string filter);
    }
}
