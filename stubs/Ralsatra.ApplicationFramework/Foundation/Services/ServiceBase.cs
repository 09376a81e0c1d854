// Stand-in for the application framework's service base (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Services
{
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;

    /// <summary>
    /// Base of the application's services: the event aggregator and the logger for subclasses.
    /// </summary>
    public abstract class ServiceBase
    {
        protected ServiceBase(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
        {
            this.EventAggregator = eventAggregator;
            this.Logger = logger;
        }

        protected IEventAggregator EventAggregator { get; }

        protected IRalsatraLoggerFacade Logger { get; }
    }
}
