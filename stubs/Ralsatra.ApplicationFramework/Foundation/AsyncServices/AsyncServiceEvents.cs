// Stand-in for the application framework's asynchronous service events (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    using Microsoft.Practices.Composite.Presentation.Events;

    /// <summary>
    /// Published once when an asynchronous call ends.
    /// </summary>
    public class AsyncServiceCompletedEvent<TArgs> : CompositePresentationEvent<TArgs> where TArgs : AsyncServiceCompletedArgs
    {
    }

    /// <summary>
    /// Published while an asynchronous call runs.
    /// </summary>
    public class AsyncServiceProgressEvent<TArgs> : CompositePresentationEvent<TArgs> where TArgs : AsyncServiceProgressArgs
    {
    }
}
