// Stand-in for the application framework's modal dialog view model base (outside code that cannot be had). WPF: its callers' close results are MessageBoxResult values, and the dialog is a WPF window.
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System.Windows;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Unity;

    /// <summary>
    /// Base of the view models shown as a modal dialog: <see cref="ShowModal"/> shows the associated view in a modal
    /// window and returns the result that <see cref="CloseCommand"/> was executed with.
    /// </summary>
    public abstract class ModalDialogViewModelBase : ViewModelBase
    {
        private readonly IDispatcher dispatcher;
        private readonly IComponentDispatcher componentDispatcher;
        private MessageBoxResult result;
        private Window window;

        protected ModalDialogViewModelBase(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container)
        {
            this.dispatcher = dispatcher;
            this.componentDispatcher = componentDispatcher;
            this.CloseCommand = new RalsatraCommand<MessageBoxResult>(this, this.ExecuteCloseCommand, this.OnCloseCommandCanExecute);
        }

        /// <summary>
        /// Gets the command of the dialog's buttons; its argument is the dialog's result.
        /// </summary>
        public RalsatraCommand<MessageBoxResult> CloseCommand { get; }

        /// <summary>
        /// Shows the dialog until it is closed; returns the close command's result, or None when the window was closed otherwise.
        /// </summary>
        public MessageBoxResult ShowModal()
        {
            this.result = MessageBoxResult.None;
            if (!this.IsPrepared)
            {
                this.Prepare(null, null);
            }

            this.Activate();
            this.componentDispatcher.Invoke(() =>
            {
                this.window = new Window
                {
                    Title = this.DisplayName,
                    Content = this.View,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    Owner = Application.Current?.MainWindow
                };
                this.window.ShowDialog();
                this.window = null;
            });
            this.Deactivate();
            return this.result;
        }

        /// <summary>
        /// Closes the dialog's window.
        /// </summary>
        protected void Close()
        {
            this.dispatcher.Invoke(() => this.window?.Close());
        }

        /// <summary>
        /// Called when the close command runs, after the result is kept; closes the dialog.
        /// </summary>
        protected virtual void OnCloseCommandExecute(MessageBoxResult result)
        {
            this.Close();
        }

        protected virtual bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
            this.CloseCommand.RaiseCanExecuteChanged();
        }

        private void ExecuteCloseCommand(MessageBoxResult result)
        {
            this.result = result;
            this.OnCloseCommandExecute(result);
        }
    }
}
