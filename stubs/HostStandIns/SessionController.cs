// Stand-in for the host application's sign-in (the host's session management, which cannot be had): one session of the user and mode named in the example's settings file.
namespace HostStandIns
{
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// A session that is active from the start: the signed-in user, the application mode and the
    /// permissions the user holds, all given by the host's settings.
    /// </summary>
    public class SessionController : ISessionController, ISession, IUser
    {
        private readonly ICollection<string> permissions;

        public SessionController(string userName, ApplicationMode mode, ICollection<string> permissions)
        {
            this.UserName = userName;
            this.Mode = mode;
            this.permissions = permissions;
        }

        public bool IsSessionActive => true;

        public ISession CurrentSession => this;

        public IUser CurrentUser => this;

        public ApplicationMode Mode { get; }

        public string UserName { get; }

        public bool CurrentUserHasPermission(string permission)
        {
            return this.permissions.Contains(permission);
        }
    }
}
