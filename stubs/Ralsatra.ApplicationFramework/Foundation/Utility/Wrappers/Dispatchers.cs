// Stand-in for the application framework's dispatcher wrappers (outside code that cannot be had): no WPF types, the work runs on the calling thread.
namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    using System;

    /// <summary>
    /// Runs work on the thread that owns the user interface.
    /// </summary>
    public interface IDispatcher
    {
        void Invoke(Action action);
    }

    /// <summary>
    /// Runs work in the message loop of the current component (modal dialogs).
    /// </summary>
    public interface IComponentDispatcher
    {
        void Invoke(Action action);
    }

    /// <summary>
    /// The dispatcher when there is no user interface thread: runs the work at once on the calling thread.
    /// </summary>
    public class CallingThreadDispatcher : IDispatcher, IComponentDispatcher
    {
        public void Invoke(Action action)
        {
            action();
        }
    }
}
