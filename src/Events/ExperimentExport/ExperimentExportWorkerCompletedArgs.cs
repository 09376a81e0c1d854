using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    /// <summary>
    /// This class is used as event argument to <see cref="ExperimentExportWorkerCompletedEvent"/>.
    /// </summary>
    public class ExperimentExportWorkerCompletedArgs:AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Holds the final result (a string value with the path of the experiment export)
        /// </summary>
        private readonly string _experimentExportPath;

        /// <summary>
        /// Creates an instance of / initializes <see cref="ExperimentExportWorkerCompletedArgs"/>
        /// </summary>
        /// <param name="error">If an error occurred during the process, this parameter holds the exception which was thrown.</param>
        /// <param name="canceled">If the operation was canceled, this is true, otherwise false</param>
        /// <param name="handle">Holds the handle of the service object. (underlying object which is executing the operation asynchronously)</param>
        /// <param name="result">Export result.</param>
        public ExperimentExportWorkerCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, string result) : base(error, canceled, handle)
        {
            // The export path is stored as given. It may be null when the worker failed or was
            // cancelled.
            _experimentExportPath = result;
        }

        /// <summary>
        /// Service result
        /// </summary>
        public string Result {
            get {
                // Reading Result goes through the base check first, so a failed or cancelled
                // worker run is raised to the reader instead of returning a path that may be
                // missing.
                RaiseExceptionIfNecessary();

                return _experimentExportPath;
            }
        }
    }
}
