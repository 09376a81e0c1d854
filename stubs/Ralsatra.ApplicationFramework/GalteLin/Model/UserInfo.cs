// Stand-in for the user management's user record (outside code that cannot be had).
namespace Ralsatra.GalteLin.Model
{
    /// <summary>
    /// A user known to the user management.
    /// </summary>
    public class UserInfo
    {
        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
