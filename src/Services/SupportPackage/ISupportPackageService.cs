using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

namespace Ident.ResultExplorer.Services.SupportPackage
{
    /// <summary>
    ///     Defines the methods a support package service next should implement.
    /// </summary>
    public interface ISupportPackageService
    {
        /// <summary>
        ///     Creates the support package asynchronously.
        /// </summary>
        /// <param name="handle">
        ///     The current handle.
        /// </param>
        /// <param name="payload">
        ///     The payload the support package should be created with.
        /// </param>
        void CreateAsync(ServiceHandle handle, SupportPackagePayload payload);
        /// <summary>
        ///     Cancels the creation of the support package asynchronously.
        /// </summary>
        /// <param name="handle">
        ///     The current handle.
        /// </param>
        void CancelAsync(ServiceHandle handle);
    }
}
