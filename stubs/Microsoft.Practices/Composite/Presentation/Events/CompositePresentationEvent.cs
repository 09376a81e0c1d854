// Stand-in for the composite application library's typed publish/subscribe event (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Presentation.Events
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// An event with a payload of type <typeparamref name="TPayload"/>, safe to use from any thread.
    /// Subscribers are held by strong references: keepSubscriberReferenceAlive is accepted and ignored,
    /// so a subscriber stays until it unsubscribes.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return this.Subscribe(action, ThreadOption.PublisherThread, false, null);
        }

        /// <summary>
        /// Subscribes <paramref name="action"/> for the payloads that pass <paramref name="filter"/> (all, if null).
        /// UIThread subscribers are called through the synchronization context of the subscribing thread,
        /// or on the publishing thread when it had none; BackgroundThread subscribers on the thread pool.
        /// </summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            var context = SynchronizationContext.Current;
            var subscription = new Subscription { Action = action, Filter = filter };
            if (threadOption == ThreadOption.BackgroundThread)
            {
                subscription.Call = payload => ThreadPool.QueueUserWorkItem(_ => action(payload));
            }
            else if (threadOption == ThreadOption.UIThread && context != null)
            {
                subscription.Call = payload => context.Send(_ => action(payload), null);
            }
            else
            {
                subscription.Call = action;
            }

            lock (this.subscriptions)
            {
                this.subscriptions.Add(subscription);
            }

            return new SubscriptionToken();
        }

        /// <summary>
        /// Calls every current subscriber whose filter passes; handlers may unsubscribe while being called.
        /// </summary>
        public virtual void Publish(TPayload payload)
        {
            Subscription[] snapshot;
            lock (this.subscriptions)
            {
                snapshot = this.subscriptions.ToArray();
            }

            foreach (var subscription in snapshot)
            {
                if (subscription.Filter == null || subscription.Filter(payload))
                {
                    subscription.Call(payload);
                }
            }
        }

        /// <summary>
        /// Removes the first subscription made with <paramref name="subscriber"/>.
        /// </summary>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (this.subscriptions)
            {
                var index = this.subscriptions.FindIndex(s => s.Action == subscriber);
                if (index >= 0)
                {
                    this.subscriptions.RemoveAt(index);
                }
            }
        }

        private sealed class Subscription
        {
            public Action<TPayload> Action;
            public Predicate<TPayload> Filter;
            public Action<TPayload> Call;
        }
    }
}
