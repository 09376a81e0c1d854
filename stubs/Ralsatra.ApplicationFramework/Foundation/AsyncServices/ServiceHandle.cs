// Stand-in for the application framework's service handle (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    /// <summary>
    /// Identifies one asynchronous call, by reference: the caller creates it, passes it to the
    /// service and finds it again in the call's events.
    /// </summary>
    public sealed class ServiceHandle
    {
    }
}
