// Stand-in for the application framework's file dialog validation event (outside code that cannot be had). No WPF type.
namespace Ralsatra.ApplicationFramework.Presentation.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Published by a file dialog for the path the user chose, before the dialog accepts it.
    /// </summary>
    public class ValidateFileDialogSelectedPathEvent : EventAggregatorEventBase<ValidateFileDialogSelectedPathEventArgs>
    {
    }

    /// <summary>
    /// The chosen path; subscribers set <see cref="IsPathValid"/> to false to reject it.
    /// </summary>
    public class ValidateFileDialogSelectedPathEventArgs
    {
        public ValidateFileDialogSelectedPathEventArgs(string path)
        {
            this.Path = path;
            this.IsPathValid = true;
        }

        public string Path { get; }

        public bool IsPathValid { get; set; }
    }
}
