using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    /// <summary>
    /// This is the event which get's publish whenever a operation completes using the <see cref="IExperimentExportWorker"/>
    /// </summary>
    public class ExperimentExportWorkerCompletedEvent:AsyncServiceCompletedEvent<ExperimentExportWorkerCompletedArgs>
    {
    }
}
