namespace Ident.Infrastructure.ApplicationController
{
    /// <summary>
    /// The permissions the session controller checks for user actions.
    /// </summary>
    public static class ActionId
    {
        public const string ReleaseReports = "ReleaseReports";
    }
}
