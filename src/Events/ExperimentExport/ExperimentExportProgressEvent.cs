/*
 * Binds the framework's async progress event to ExperimentExportProgressArgs, adding no members of
 * its own.
 */
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    public class ExperimentExportProgressEvent : AsyncServiceProgressEvent<ExperimentExportProgressArgs>
    {
    }
}
