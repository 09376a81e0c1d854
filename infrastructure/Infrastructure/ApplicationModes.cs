namespace Ident.Infrastructure
{
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The modes the application runs in; a session's mode equals the one of the same name.
    /// </summary>
    public static class ApplicationModes
    {
        /// <summary>
        /// Only released assay profiles can be run.
        /// </summary>
        public static readonly ApplicationMode Closed = new ApplicationMode("Closed", "Closed mode");

        /// <summary>
        /// Users define and run their own tests.
        /// </summary>
        public static readonly ApplicationMode UserDefinedTest = new ApplicationMode("UserDefinedTest", "User defined test mode");
    }
}
