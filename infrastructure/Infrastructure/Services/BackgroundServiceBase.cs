namespace Ident.Infrastructure.Services
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Base of the application's services whose calls run in the background: each call runs its
    /// work on a worker thread of its own and publishes the completed event once, with the work's
    /// result or, when the work throws, the arguments built from the error.
    /// </summary>
    public abstract class BackgroundServiceBase : AsyncServiceBase
    {
        private IWorkerThread nextWorker;

        protected BackgroundServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher)
            : base(eventAggregator, logger, dispatcher)
        {
        }

        /// <summary>
        /// Gets false: calls run side by side.
        /// </summary>
        protected override bool IsBusy => false;

        /// <summary>
        /// Starts the call: <paramref name="work"/> gives the completed event's arguments,
        /// <paramref name="failure"/> builds them from the error the work threw.
        /// </summary>
        protected void Run<TEvent, TArgs>(ServiceHandle handle, Func<TArgs> work, Func<RalsatraException, TArgs> failure)
            where TEvent : AsyncServiceCompletedEvent<TArgs>, new()
            where TArgs : AsyncServiceCompletedArgs
        {
            lock (this)
            {
                this.nextWorker = new Worker<TEvent, TArgs>(this.GetType().Name, handle, this.EventAggregator, this.Dispatcher, this.Logger, work, failure);
                this.StartThread(handle, null);
            }
        }

        protected override IWorkerThread CreateWorkerThread(ServiceHandle handle) => this.nextWorker;

        private class Worker<TEvent, TArgs> : WorkerThreadBase<TEvent, TArgs, AsyncServiceProgressEvent<AsyncServiceProgressArgs>, AsyncServiceProgressArgs>
            where TEvent : AsyncServiceCompletedEvent<TArgs>, new()
            where TArgs : AsyncServiceCompletedArgs
        {
            private readonly Func<TArgs> work;
            private readonly Func<RalsatraException, TArgs> failure;

            public Worker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, Func<TArgs> work, Func<RalsatraException, TArgs> failure)
                : base(name, handle, eventAggregator, dispatcher, logger)
            {
                this.work = work;
                this.failure = failure;
            }

            public override void DoWork(object data) => this.SendCompletedEvent(this.work());

            protected override TArgs CreateExceptionArguments(Exception ex) => this.failure(ex as RalsatraException ?? new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex));
        }
    }
}
