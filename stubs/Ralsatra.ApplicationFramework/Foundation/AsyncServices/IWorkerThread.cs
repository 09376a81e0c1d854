// Stand-in for the application framework's worker contract (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    /// <summary>
    /// The work of one asynchronous call, run by <see cref="AsyncServiceBase"/> on a thread of its own.
    /// </summary>
    public interface IWorkerThread
    {
        /// <summary>
        /// Gets the name of the thread.
        /// </summary>
        string Name { get; }

        ServiceHandle Handle { get; }

        /// <summary>
        /// Does the work; never throws: a failure ends the call with a completed event.
        /// </summary>
        void Run(object data);

        /// <summary>
        /// Asks the work to stop at its next check.
        /// </summary>
        void Stop();
    }
}
