// Stand-in for the application framework's asynchronous service base (outside code that cannot be had): runs each call's worker on a thread of its own.
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// Base of the services whose calls run in the background: each call gets a worker from
    /// <see cref="CreateWorkerThread"/>, keyed by its handle, on a background thread named after the
    /// worker. Results arrive as the worker's events. Nothing a worker throws leaves its thread: it
    /// is logged.
    /// </summary>
    public abstract class AsyncServiceBase : ServiceBase
    {
        private readonly Dictionary<ServiceHandle, IWorkerThread> workers = new Dictionary<ServiceHandle, IWorkerThread>();

        protected AsyncServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher)
            : base(eventAggregator, logger)
        {
            this.Dispatcher = dispatcher;
        }

        protected IDispatcher Dispatcher { get; }

        /// <summary>
        /// Gets whether the service takes no new call now.
        /// </summary>
        protected abstract bool IsBusy { get; }

        protected abstract IWorkerThread CreateWorkerThread(ServiceHandle handle);

        /// <summary>
        /// Starts the call identified by <paramref name="handle"/>, passing <paramref name="data"/> to
        /// the worker's DoWork.
        /// </summary>
        protected void StartThread(ServiceHandle handle, object data)
        {
            if (this.IsBusy)
            {
                throw new InvalidOperationException("The service is busy.");
            }

            var worker = this.CreateWorkerThread(handle);
            lock (this.workers)
            {
                this.workers[handle] = worker;
            }

            var thread = new Thread(() => this.Run(worker, data)) { Name = worker.Name, IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Asks the worker of the call identified by <paramref name="handle"/> to stop; nothing
        /// happens when the call has ended.
        /// </summary>
        protected void StopThread(ServiceHandle handle)
        {
            lock (this.workers)
            {
                if (this.workers.TryGetValue(handle, out var worker))
                {
                    worker.Stop();
                }
            }
        }

        private void Run(IWorkerThread worker, object data)
        {
            try
            {
                worker.Run(data);
            }
            catch (Exception ex)
            {
                this.Logger.Log(RalsatraLogCategory.Error, ex);
            }
            finally
            {
                lock (this.workers)
                {
                    if (this.workers.TryGetValue(worker.Handle, out var current) && current == worker)
                    {
                        this.workers.Remove(worker.Handle);
                    }
                }
            }
        }
    }
}
