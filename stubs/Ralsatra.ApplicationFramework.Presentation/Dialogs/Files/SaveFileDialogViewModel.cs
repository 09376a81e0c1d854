// Stand-in for the application framework's save file dialog (outside code that cannot be had). WPF: Microsoft.Win32.SaveFileDialog, and a folder browser.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using System.IO;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Win32;
    using Ralsatra.ApplicationFramework.Presentation.Events;

    /// <summary>
    /// Lets the user choose a file to save, or a folder. The chosen path is published in a
    /// ValidateFileDialogSelectedPathEvent first; when a subscriber rejects it the dialog is shown again.
    /// </summary>
    public class SaveFileDialogViewModel : ISaveFileDialogViewModel
    {
        private readonly IEventAggregator eventAggregator;

        public SaveFileDialogViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }

        public string SelectedPath { get; private set; }

        public MessageBoxResult ShowDialog(string title, string initialPath, string filter, string fileName)
        {
            var dialog = new SaveFileDialog { Title = title, InitialDirectory = DirectoryOf(initialPath), Filter = filter, FileName = fileName };
            while (dialog.ShowDialog() == true)
            {
                if (this.Accept(dialog.FileName))
                {
                    return MessageBoxResult.OK;
                }
            }

            return MessageBoxResult.Cancel;
        }

        public MessageBoxResult ShowDialogToSelectDirectoryPath(string title, string initialPath)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { Description = title, SelectedPath = initialPath ?? string.Empty })
            {
                while (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (this.Accept(dialog.SelectedPath))
                    {
                        return MessageBoxResult.OK;
                    }
                }
            }

            return MessageBoxResult.Cancel;
        }

        /// <summary>
        /// Gets the folder to start in: the path itself when it is a folder, else the folder of the file it names.
        /// </summary>
        internal static string DirectoryOf(string path)
        {
            return string.IsNullOrEmpty(path) || Directory.Exists(path) ? path : Path.GetDirectoryName(path);
        }

        private bool Accept(string path)
        {
            var args = new ValidateFileDialogSelectedPathEventArgs(path);
            this.eventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().Publish(args);
            if (args.IsPathValid)
            {
                this.SelectedPath = path;
            }

            return args.IsPathValid;
        }
    }
}
