namespace Ident.ResultExplorer.Security
{
    /// <summary>
    /// The permissions of the module that a user must hold.
    /// </summary>
    public static class Permissions
    {
        /// <summary>
        /// The permission to open the Archive environment.
        /// </summary>
        public const string ModuleName = "AccessArchiveEnvironment";
    }
}
