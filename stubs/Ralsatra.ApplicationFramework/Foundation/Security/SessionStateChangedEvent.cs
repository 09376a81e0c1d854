// Stand-in for the application framework's session state event (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Published when a user signs in or out.
    /// </summary>
    public class SessionStateChangedEvent : EventAggregatorEventBase<SessionStateChangedEventArgument>
    {
    }

    public class SessionStateChangedEventArgument
    {
        public SessionStateChangedEventArgument(RalsatraSessionState state)
        {
            this.State = state;
        }

        public RalsatraSessionState State { get; }
    }

    public enum RalsatraSessionState
    {
        LoggedIn,
        LoggedOut,
    }
}
