using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Services.ExperimentImport
{
    /// <summary>
    ///     A service to import an experiment.
    /// </summary>
    public interface IExperimentImportService
    {
        /// <summary>
        ///     Imports the experiment asynchronously.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        /// <param name="sourcePath">
        ///     The source path.
        /// </param>
        void ImportExperimentAsync(ServiceHandle handle, string sourcePath);
    }
}
