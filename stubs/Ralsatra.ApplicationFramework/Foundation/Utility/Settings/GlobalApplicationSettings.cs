// Stand-in for the application framework's global settings (outside code that cannot be had): where the log files are, set by the host at start-up.
namespace Ralsatra.ApplicationFramework.Foundation.Utility.Settings
{
    /// <summary>
    /// Settings of the whole application; the host sets them from its configuration before the
    /// logger is created.
    /// </summary>
    public static class GlobalApplicationSettings
    {
        /// <summary>
        /// Gets or sets the folder of the log files.
        /// </summary>
        public static string LogDirectoryPath { get; set; }

        /// <summary>
        /// Gets or sets the start of the log files' names.
        /// </summary>
        public static string LogFileNamePrefix { get; set; }
    }
}
