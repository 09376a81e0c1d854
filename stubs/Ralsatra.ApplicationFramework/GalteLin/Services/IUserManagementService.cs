// Stand-in for the user management's service contract (outside code that cannot be had); the host's user directory implements it.
namespace Ralsatra.GalteLin.Services
{
    using System.Collections.Generic;
    using Ralsatra.GalteLin.Model;

    public interface IUserManagementService
    {
        /// <summary>
        /// Gets all users.
        /// </summary>
        IEnumerable<UserInfo> AllUsers { get; }
    }
}
