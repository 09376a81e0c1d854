// Stand-in for the composite application library's event aggregator contract (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Events
{
    /// <summary>
    /// Hands out the one event instance of each event type.
    /// </summary>
    public interface IEventAggregator
    {
        /// <summary>
        /// Gets the single instance of the event type <typeparamref name="TEventType"/>.
        /// </summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }
}
