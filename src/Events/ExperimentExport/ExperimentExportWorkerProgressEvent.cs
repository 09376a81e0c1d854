/*
 * Binds the framework's async progress event to ExperimentExportWorkerProgressArgs, adding no
 * members of its own.
 */
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    public class ExperimentExportWorkerProgressEvent : AsyncServiceProgressEvent<ExperimentExportWorkerProgressArgs>
    {
    }
}
