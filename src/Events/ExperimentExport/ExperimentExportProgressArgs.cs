using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    /// <summary>
    /// Progress payload for an experiment export. The percentage and handle are passed straight to
    /// the base class, which adds nothing here.
    /// </summary>
    public class ExperimentExportProgressArgs : AsyncServiceProgressArgs
    {
        /// <summary>
        /// Creates an instance of <see cref="ExperimentExportProgressArgs"/>.
        /// </summary>
        /// <param name="progressPercentage"></param>
        /// <param name="handle">Holds the handle of the service object. (underlying object which is executing the operation asynchronously)</param>
        public ExperimentExportProgressArgs(int progressPercentage, ServiceHandle handle) : base(progressPercentage, handle)
        {
        }
    }
}
