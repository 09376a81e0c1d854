// Stand-in for the application framework's delegate commands (outside code that cannot be had). No WPF type: ICommand lives in System.dll.
namespace Ralsatra.ApplicationFramework.Presentation.Commands
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// A command that runs a handler with an argument of type <typeparamref name="T"/> when its can-execute function allows it.
    /// </summary>
    public class RalsatraCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        /// <param name="owner">The view model that owns the command.</param>
        /// <param name="execute">The handler.</param>
        /// <param name="canExecute">Tells whether the handler may run.</param>
        public RalsatraCommand(object owner, Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter)
        {
            return this.canExecute(parameter);
        }

        /// <summary>
        /// Runs the handler if <see cref="CanExecute(T)"/> allows it.
        /// </summary>
        public void Execute(T parameter)
        {
            if (this.CanExecute(parameter))
            {
                this.execute(parameter);
            }
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/>, so that bound controls ask <see cref="CanExecute(T)"/> again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return this.CanExecute(parameter is T argument ? argument : default(T));
        }

        void ICommand.Execute(object parameter)
        {
            this.Execute(parameter is T argument ? argument : default(T));
        }
    }

    /// <summary>
    /// A command without argument.
    /// </summary>
    public class RalsatraCommand : RalsatraCommand<EmptyCommandArgument>
    {
        public RalsatraCommand(object owner, Action<EmptyCommandArgument> execute, Func<EmptyCommandArgument, bool> canExecute)
            : base(owner, execute, canExecute)
        {
        }
    }
}
