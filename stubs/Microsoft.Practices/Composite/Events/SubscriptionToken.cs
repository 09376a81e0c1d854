// Stand-in for the composite application library's subscription token (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Events
{
    /// <summary>
    /// Identifies one subscription to an event; compared by reference.
    /// </summary>
    public class SubscriptionToken
    {
    }
}
