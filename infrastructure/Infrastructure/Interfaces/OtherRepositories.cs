namespace Ident.Infrastructure.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Ident.ObjectModel.ApplicationSettings;
    using Ident.ObjectModel.AuditTrail;

    /// <summary>
    /// The stored audit trail entries.
    /// </summary>
    public interface IAuditTrailRepository
    {
        IList<AuditTrailMessage> GetAllAuditTrailMessageByExperimentId(int experimentId);

        /// <summary>
        /// Gets the entries without experiment logged in the interval (UTC).
        /// </summary>
        IList<AuditTrailMessage> GetNonExperimentAuditTrailsByDate(DateTime from, DateTime to);
    }

    public interface ILocalSettingsRepository
    {
        LocalSettings GetLocalSettingsForCurrentApplicationPrefetched();
    }

    public interface ISystemSettingsRepository
    {
        SystemSettings GetSystemSettingsPrefetched();
    }
}
