namespace Ident.ResultExplorer.Services.SupportPackage
{
    /// <summary>
    ///     Defines the methods a support package utility service should implement.
    /// </summary>
    public interface ISupportPackageUtilityService
    {
        /// <summary>
        ///     Deletes the temporary support package.
        /// </summary>
        /// <param name="folderPath">
        ///     The folder path.
        /// </param>
        void DeleteTemporarySupportPackage(string folderPath);
    }
}
