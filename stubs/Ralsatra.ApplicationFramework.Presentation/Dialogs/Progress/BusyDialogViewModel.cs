// Stand-in for the application framework's busy dialog (outside code that cannot be had). WPF: a small non-modal window.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Shows a text in a small non-modal window until <see cref="Close"/>.
    /// </summary>
    public class BusyDialogViewModel : IBusyDialogViewModel
    {
        private Window window;

        public void Show(string message)
        {
            this.Close();
            this.window = new Window
            {
                Content = new TextBlock { Text = message, Margin = new Thickness(24) },
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow
            };
            this.window.Show();
        }

        /// <summary>
        /// Closes the window, on its own thread.
        /// </summary>
        public void Close()
        {
            var shown = this.window;
            this.window = null;
            shown?.Dispatcher.Invoke(shown.Close);
        }
    }
}
