/*
 * Deletes a temporary support package folder together with all its files and subfolders;
 * Directory.Delete throws if the folder does not exist or cannot be removed.
 */
using System.IO;

namespace Ident.ResultExplorer.Services.SupportPackage 
{
    public class SupportPackageUtilityService : ISupportPackageUtilityService
    {
        #region Constructor

        public SupportPackageUtilityService()
        {
        }

        #endregion

        #region Methods

        public void DeleteTemporarySupportPackage(string folderPath)
        {
            Directory.Delete(folderPath, true);
        }

        #endregion
    }
}
