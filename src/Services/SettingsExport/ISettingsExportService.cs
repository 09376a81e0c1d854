using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Services.SettingsExport
{
    /// <summary>
    ///     Defines the methods a settings exporter should implement.
    /// </summary>
    public interface ISettingsExportService
    {
        /// <summary>
        ///     Exports the settings asynchronously.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        /// <param name="settings">
        ///     the settings.
        /// </param>
        /// <param name="targetPath">
        ///     The target path.
        /// </param>
        void ExportSettingsAsync(ServiceHandle handle, Settings settings, string targetPath);

        /// <summary>
        ///     Cancels the export async.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        void CancelAsyncExport(ServiceHandle handle);
    }
}
