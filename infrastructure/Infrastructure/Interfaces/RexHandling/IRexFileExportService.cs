namespace Ident.Infrastructure.Interfaces.RexHandling
{
    using Ident.Infrastructure.Services.RexAndRetFileServices.RexExport;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// Exports experiments to rex (raw data) files.
    /// </summary>
    public interface IRexFileExportService
    {
        /// <summary>
        /// Writes the experiment to the file and publishes RexFileExportCompletedEvent once, with
        /// the handle and any error.
        /// </summary>
        void ExportRexFileAsync(ServiceHandle handle, RexFileExportArgs args);
    }
}
