using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Services.ExperimentExport
{
    /// <summary>
    ///     A service to export experiments.
    /// </summary>
    public interface IExperimentExportService
    {
        /// <summary>
        ///     Exports experiments asynchronously.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        /// <param name="payload">
        ///     The payload.
        /// </param>
        void ExportAsync(ServiceHandle handle, ExperimentExportPayload payload);

        /// <summary>
        ///     Cancels the async export.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        void CancelAsync(ServiceHandle handle);
    }
}
