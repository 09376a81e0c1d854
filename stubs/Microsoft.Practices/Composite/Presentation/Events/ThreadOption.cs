// Stand-in for the composite application library's thread option of event subscriptions (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Presentation.Events
{
    /// <summary>
    /// On which thread a subscriber is called.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>On the thread that publishes.</summary>
        PublisherThread,

        /// <summary>Through the synchronization context of the subscribing thread, if it had one; otherwise on the publishing thread.</summary>
        UIThread,

        /// <summary>On a thread pool thread.</summary>
        BackgroundThread
    }
}
