// Stand-in for the application framework's event base classes (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Events
{
    using Microsoft.Practices.Composite.Presentation.Events;

    /// <summary>
    /// Base of the application's events handed out by the event aggregator.
    /// </summary>
    public class EventAggregatorEventBase<TPayload> : CompositePresentationEvent<TPayload>
    {
    }

    /// <summary>
    /// The payload of events that carry no data.
    /// </summary>
    public class EmptyEventArgument
    {
    }
}
