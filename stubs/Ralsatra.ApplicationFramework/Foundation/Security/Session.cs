// Stand-in for the application framework's session contracts (outside code that cannot be had): the signed-in user, the application mode and permissions; the host's sign-in implements them.
namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    /// <summary>
    /// Knows the current session and what its user may do.
    /// </summary>
    public interface ISessionController
    {
        /// <summary>
        /// Gets whether a user is signed in.
        /// </summary>
        bool IsSessionActive { get; }

        ISession CurrentSession { get; }

        /// <summary>
        /// Tells whether the signed-in user holds <paramref name="permission"/>.
        /// </summary>
        bool CurrentUserHasPermission(string permission);
    }

    /// <summary>
    /// One sign-in: its user and the mode the application runs in.
    /// </summary>
    public interface ISession
    {
        IUser CurrentUser { get; }

        ApplicationMode Mode { get; }
    }

    public interface IUser
    {
        string UserName { get; }
    }
}
