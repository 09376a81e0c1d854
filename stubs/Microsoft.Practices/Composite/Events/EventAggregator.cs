// Stand-in for the composite application library's event aggregator (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps one event instance per event type; safe to use from any thread.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (this.events)
            {
                if (!this.events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    this.events.Add(typeof(TEventType), existing);
                }

                return (TEventType)existing;
            }
        }
    }
}
