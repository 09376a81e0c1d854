using System.Collections.Generic;
using Ident.ResultExplorer.Services.ExperimentExport;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Events.ExperimentExport
{
    /// <summary>
    /// Completion payload for an experiment export. Besides the base error, cancel flag and handle,
    /// it carries the export payload and per-experiment success and failure messages.
    /// </summary>
    public class ExperimentExportCompletedArgs : AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Holds the final export result.
        /// </summary>
        private readonly ExperimentExportPayload _experimentExportPayload;

        /// <summary>
        /// Holds backend error messages.
        /// </summary>
        private readonly List<RalsatraException> _errors;

        /// <summary>
        /// Information on all successful exports.
        /// </summary>
        private readonly List<RalsatraMessage> _informationSuccessFullExperiments;

        /// <summary>
        /// Information on all failed experiment exports.
        /// </summary>
        private readonly List<RalsatraMessage> _informationFailedExperiments;

        /// <summary>
        /// Creates an instance of <see cref="ExperimentExportCompletedArgs"/>
        /// </summary>
        /// <param name="error">If an error occurred during the process, this parameter holds the exception which was thrown.</param>
        /// <param name="canceled">If the operation was canceled, this is true, otherwise false</param>
        /// <param name="handle">Holds the handle of the service object. (underlying object which is executing the operation asynchronously)</param>
        /// <param name="result">Export result.</param>
        /// <param name="errors">List of occured errors.</param>
        /// <param name="informationSuccess">Information on successfull experiment exports.</param>
        /// <param name="informationFailed">Information on failed experiment exports.</param>
        public ExperimentExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle,
            ExperimentExportPayload result, List<RalsatraException> errors,
            List<RalsatraMessage> informationSuccess, List<RalsatraMessage> informationFailed) : base(error, canceled, handle)
        {
            // All four values are stored by reference without null checks. Callers that later
            // change these lists will change what subscribers see.
            _experimentExportPayload = result;
            _errors = errors;
            _informationSuccessFullExperiments = informationSuccess;
            _informationFailedExperiments = informationFailed;
        }

        /// <summary>
        /// Export result.
        /// </summary>
        public ExperimentExportPayload Result
        {
            get
            {
                // Only Result is guarded. Errors and both information lists stay readable after a
                // failure or cancellation, so subscribers can still report per-experiment
                // outcomes.
                RaiseExceptionIfNecessary();

                return _experimentExportPayload;
            }
        }

        /// <summary>
        /// Information on all successful experiment exports.
        /// </summary>
        public List<RalsatraMessage> InformationSuccessFullExperiment => _informationSuccessFullExperiments;

        /// <summary>
        /// Information on failed experiment exports.
        /// </summary>
        public List<RalsatraMessage> InformationFailedExperiment => _informationFailedExperiments;

        /// <summary>
        /// Backend errors.
        /// </summary>
        public List<RalsatraException> Errors => _errors;
    }
}
