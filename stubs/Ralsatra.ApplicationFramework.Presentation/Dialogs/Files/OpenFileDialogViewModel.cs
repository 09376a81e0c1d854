// Stand-in for the application framework's open file dialog (outside code that cannot be had). WPF: Microsoft.Win32.OpenFileDialog.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.Windows;
    using Microsoft.Win32;

    /// <summary>
    /// Lets the user choose an existing file with the system's open file dialog.
    /// </summary>
    public class OpenFileDialogViewModel : IOpenFileDialogViewModel
    {
        public string SelectedPath { get; private set; }

        public MessageBoxResult ShowDialog(string title, string initialPath, string filter)
        {
            var dialog = new OpenFileDialog { Title = title, InitialDirectory = SaveFileDialogViewModel.DirectoryOf(initialPath), Filter = filter };
            if (dialog.ShowDialog() != true)
            {
                return MessageBoxResult.Cancel;
            }

            this.SelectedPath = dialog.FileName;
            return MessageBoxResult.OK;
        }
    }
}
