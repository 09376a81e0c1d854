namespace Ident.ResultExplorer.Events.SettingsExport
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// This event is raised once during a Settings-Export to notify of its progress.
    /// </summary>
    public class SettingsExportProgressEvent : AsyncServiceProgressEvent<SettingsExportProgressArgs>
    {
    }
}
