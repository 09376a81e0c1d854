namespace Ident.ResultExplorer.Events.SettingsExport
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// This event is raised after the Settings-Export has been completed.
    /// </summary>
    public class SettingsExportCompletedEvent : AsyncServiceCompletedEvent<SettingsExportCompletedArgs>
    {
    }
}
