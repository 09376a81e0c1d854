namespace Ident.ResultExplorer.Events.SupportPackage
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// This event is raised after the Creation of the SupportPackage has been completed.
    /// </summary>
    public class SupportPackageCompletedEvent : AsyncServiceCompletedEvent<SupportPackageCompletedArgs>
    {
    }
}
