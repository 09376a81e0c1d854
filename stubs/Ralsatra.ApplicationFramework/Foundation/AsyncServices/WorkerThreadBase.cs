// Stand-in for the application framework's worker base (outside code that cannot be had): the work of one asynchronous call and its events.
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    using System;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// Base of the workers: subclasses do the work in <see cref="DoWork"/>, check
    /// <see cref="ShouldStop"/> and report through <see cref="SendCompletedEvent"/>, which
    /// publishes through the event aggregator by way of the dispatcher. An exception out of DoWork ends the call with the completed event that
    /// <see cref="CreateExceptionArguments"/> builds; one thrown after the completed event was sent
    /// (e.g. by a subscriber) is only logged.
    /// </summary>
    public abstract class WorkerThreadBase<TCompletedEvent, TCompletedArgs, TProgressEvent, TProgressArgs> : IWorkerThread
        where TCompletedEvent : AsyncServiceCompletedEvent<TCompletedArgs>, new()
        where TCompletedArgs : AsyncServiceCompletedArgs
        where TProgressEvent : AsyncServiceProgressEvent<TProgressArgs>, new()
        where TProgressArgs : AsyncServiceProgressArgs
    {
        private volatile bool stopRequested;
        private bool completedSent;

        protected WorkerThreadBase(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger)
        {
            this.Name = name;
            this.Handle = handle;
            this.EventAggregator = eventAggregator;
            this.Dispatcher = dispatcher;
            this.Logger = logger;
        }

        public string Name { get; }

        public ServiceHandle Handle { get; }

        protected IEventAggregator EventAggregator { get; }

        protected IDispatcher Dispatcher { get; }

        protected IRalsatraLoggerFacade Logger { get; }

        public abstract void DoWork(object data);

        public void Run(object data)
        {
            try
            {
                this.DoWork(data);
            }
            catch (Exception ex)
            {
                if (this.completedSent)
                {
                    this.Logger.Log(RalsatraLogCategory.Error, ex);
                }
                else
                {
                    this.SendCompletedEvent(this.CreateExceptionArguments(ex));
                }
            }
        }

        public void Stop()
        {
            this.stopRequested = true;
        }

        /// <summary>
        /// Tells whether the work was asked to stop.
        /// </summary>
        protected bool ShouldStop()
        {
            return this.stopRequested;
        }

        /// <summary>
        /// Builds the completed event's arguments for a failure.
        /// </summary>
        protected abstract TCompletedArgs CreateExceptionArguments(Exception ex);

        protected void SendCompletedEvent(TCompletedArgs arguments)
        {
            this.completedSent = true;
            this.Dispatcher.Invoke(() => this.EventAggregator.GetEvent<TCompletedEvent>().Publish(arguments));
        }
    }
}
