using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    /// <summary>
    /// Progress payload for the export worker. It is kept separate from
    /// ExperimentExportProgressArgs so worker progress and overall export progress go out as
    /// different events.
    /// </summary>
    public class ExperimentExportWorkerProgressArgs : AsyncServiceProgressArgs
    {
        /// <summary>
        /// Creates an instance of <see cref="ExperimentExportWorkerProgressArgs"/>.
        /// </summary>
        /// <param name="progressPercentage"></param>
        /// <param name="handle">Holds the handle of the service object. (underlying object which is executing the operation asynchronously)</param>
        public ExperimentExportWorkerProgressArgs(int progressPercentage, ServiceHandle handle) : base(progressPercentage, handle)
        {
        }
    }
}
