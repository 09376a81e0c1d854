/*
 * Binds the framework's async completed event to ExperimentExportCompletedArgs, adding no members
 * of its own.
 */
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    public class ExperimentExportCompletedEvent : AsyncServiceCompletedEvent<ExperimentExportCompletedArgs>
    {
    }
}
