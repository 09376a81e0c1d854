namespace Ident.ResultExplorer.Events.SettingsExport
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// This event is raised once during a Settings-Export to notify of its progress.
    /// </summary>
    public class SettingsExportProgressArgs : AsyncServiceProgressArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsExportProgressArgs" /> class.
        /// </summary>
        /// <param name="progressPercentage">The progress percentage.</param>
        /// <param name="handle">The service handle.</param>
        public SettingsExportProgressArgs(int progressPercentage, ServiceHandle handle)
            : base(progressPercentage, handle)
        {
        }
    }
}
