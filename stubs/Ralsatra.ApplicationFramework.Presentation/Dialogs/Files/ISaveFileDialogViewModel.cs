// Stand-in for the application framework's save file dialog contract (outside code that cannot be had); the host provides the dialog. WPF only in the MessageBoxResult returns.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Windows;

    /// <summary>
    /// Lets the user choose where to save a file, or a folder. Before accepting a path the dialog publishes
    /// ValidateFileDialogSelectedPathEvent; a subscriber that clears IsPathValid keeps it open.
    /// </summary>
    public interface ISaveFileDialogViewModel
    {
        /// <summary>
        /// Gets the path chosen by the last dialog that returned OK.
        /// </summary>
        string SelectedPath { get; }

        MessageBoxResult ShowDialog(string title, string initialPath, string filter, string fileName);

        MessageBoxResult ShowDialogToSelectDirectoryPath(string title, string initialPath);
    }
}
