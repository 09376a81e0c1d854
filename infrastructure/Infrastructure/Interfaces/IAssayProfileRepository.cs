namespace Ident.Infrastructure.Interfaces
{
    using System.Collections.Generic;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The stored assay profiles.
    /// </summary>
    public interface IAssayProfileRepository
    {
        /// <summary>
        /// Gets the profile of the key, or null.
        /// </summary>
        AssayProfile GetByNameVersionAndMode(AssayProfileKey key);

        /// <summary>
        /// Gets the profile of the key with all its parts loaded, or null.
        /// </summary>
        AssayProfile GetByNameVersionAndModePrefetched(AssayProfileKey key);

        IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode);

        /// <summary>
        /// Stores the profile, replacing a stored one of the same key (the host loads profile files).
        /// </summary>
        void SaveOrUpdate(AssayProfile assayProfile);
    }
}
