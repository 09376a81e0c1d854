namespace Ident.Infrastructure.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Experiments;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The stored experiments.
    /// </summary>
    public interface IExperimentRepository
    {
        /// <summary>
        /// Gets the experiment of the given name, or null.
        /// </summary>
        Experiment GetByName(string name);

        /// <summary>
        /// Gets the experiment of the given name with all its parts loaded, or null.
        /// </summary>
        Experiment GetByNamePrefetched(string name);

        /// <summary>
        /// Gets the experiment the assay belongs to, or null.
        /// </summary>
        Experiment GetByAssay(AssayTO assay);

        /// <summary>
        /// Tells whether the experiment of the given name exists and may be exported.
        /// </summary>
        bool CanBeExported(string experimentName);

        /// <summary>
        /// Gets the not fully released assays of the mode matching the filter; wasRestricted tells
        /// whether the result was cut at the maximum number of assays.
        /// </summary>
        IList<AssayTO> GetAssaysByAdvancedFilter(AssayAdvancedFilterTO filter, ApplicationMode applicationMode, out bool wasRestricted);
    }

    /// <summary>
    /// The stored experiments, with the queries and changes of the assay lists and the import.
    /// </summary>
    public interface IExperimentRepositoryProxy : IExperimentRepository
    {
        /// <summary>
        /// Gets the assays of the mode matching the filter, the fully released ones too when
        /// <paramref name="includeFullyReleased"/> is set.
        /// </summary>
        IList<AssayTO> GetAssaysByAdvancedFilter(AssayAdvancedFilterTO filter, ApplicationMode applicationMode, bool includeFullyReleased, out bool wasRestricted);

        /// <summary>
        /// Gets the released assays of the mode whose run started in the interval (UTC), the fully
        /// released ones too when <paramref name="includeFullyReleased"/> is set.
        /// </summary>
        IList<AssayTO> GetReleasedAssaysByDateInterval(DateTime startDate, DateTime endDate, ApplicationMode applicationMode, bool includeFullyReleased, out bool wasRestricted);

        /// <summary>
        /// Gets the not fully released assays of the mode whose run started in the interval (UTC).
        /// </summary>
        IList<AssayTO> GetUnreleasedAssaysByDateInterval(DateTime startDate, DateTime endDate, ApplicationMode applicationMode, out bool wasRestricted);

        /// <summary>
        /// Gets the release status of the assay of the experiment, or null if there is none.
        /// </summary>
        AssayReleaseStatus? GetAssayReleaseStatus(int assayId, string experimentName);

        /// <summary>
        /// Gets the experiment whose name equals the given one ignoring case, or null.
        /// </summary>
        Experiment GetByNameIgnoreCase(string name);

        void SaveOrUpdate(Experiment experiment);

        void Delete(Experiment experiment);
    }
}
