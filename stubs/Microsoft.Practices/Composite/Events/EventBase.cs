// Stand-in for the composite application library's event base class (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Events
{
    /// <summary>
    /// Base of all events that the <see cref="IEventAggregator"/> hands out.
    /// </summary>
    public abstract class EventBase
    {
    }
}
