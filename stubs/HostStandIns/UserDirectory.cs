// Stand-in for the host application's user management (the user directory, which cannot be had): the users named in the example's settings file.
namespace HostStandIns
{
    using System.Collections.Generic;
    using Ralsatra.GalteLin.Model;
    using Ralsatra.GalteLin.Services;

    /// <summary>
    /// Lists the users it is given.
    /// </summary>
    public class UserDirectory : IUserManagementService
    {
        public UserDirectory(IEnumerable<UserInfo> users)
        {
            this.AllUsers = users;
        }

        public IEnumerable<UserInfo> AllUsers { get; }
    }
}
