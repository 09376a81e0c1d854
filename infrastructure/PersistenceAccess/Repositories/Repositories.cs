/*
 * Repositories over the shared InMemoryStore: each takes the store in its constructor and, except
 * for the settings ones, locks on the store itself around every read or change of its lists, the
 * same lock ExperimentRepository takes. Lists returned are new lists built inside the lock, but
 * their elements are the stored objects, so changing one changes the store.
 */
namespace Ident.PersistenceAccess.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.ApplicationSettings;
    using Ident.ObjectModel.AuditTrail;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The experiment headers of the store.
    /// </summary>
    public class ExperimentHeaderRepository : IExperimentHeaderRepository
    {
        private readonly InMemoryStore store;

        public ExperimentHeaderRepository(InMemoryStore store)
        {
            this.store = store;
        }

        public ExperimentHeader GetByName(string experimentName)
        {
            lock (this.store)
            {
                // Exact, case-sensitive match; with several headers of one name the first in list
                // order wins, and null is returned if none matches.
                return this.store.ExperimentHeaders.FirstOrDefault(h => h.Name == experimentName);
            }
        }

        public void Delete(ExperimentHeader experimentHeader)
        {
            lock (this.store)
            {
                // Removes by id rather than by reference, so an unknown id removes nothing; the
                // experiment of that name stays in the store.
                this.store.ExperimentHeaders.RemoveAll(h => h.Id == experimentHeader.Id);
            }
        }
    }

    /// <summary>
    /// The assay profiles of the store; the profiles returned are the stored ones.
    /// </summary>
    public class AssayProfileRepository : IAssayProfileRepository
    {
        private readonly InMemoryStore store;

        public AssayProfileRepository(InMemoryStore store)
        {
            this.store = store;
        }

        public AssayProfile GetByNameVersionAndMode(AssayProfileKey key)
        {
            lock (this.store)
            {
                // Returns the stored instance itself, or null if no key matches.
                return this.store.AssayProfiles.FirstOrDefault(p => p.AssayProfileKey == key);
            }
        }

        public AssayProfile GetByNameVersionAndModePrefetched(AssayProfileKey key) => this.GetByNameVersionAndMode(key);

        public IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode)
        {
            lock (this.store)
            {
                // Built inside the lock, so later additions to the store do not appear in it.
                return this.store.AssayProfiles.Where(p => p.ApplicationMode == applicationMode).ToList();
            }
        }

        /// <summary>
        /// Stores the profile with a new id, replacing a stored one of the same key.
        /// </summary>
        public void SaveOrUpdate(AssayProfile assayProfile)
        {
            lock (this.store)
            {
                // Removing by key before adding keeps this method from leaving two profiles with
                // one key.
                this.store.AssayProfiles.RemoveAll(p => p.AssayProfileKey == assayProfile.AssayProfileKey);
                // The id comes from the store's shared counter, so a replacement never keeps the
                // old id: replacing a profile with id 3 after the counter reached 7 gives it id 8.
                assayProfile.Id = this.store.NextId();
                this.store.AssayProfiles.Add(assayProfile);
            }
        }
    }

    /// <summary>
    /// The audit trail entries of the store, oldest first.
    /// </summary>
    public class AuditTrailRepository : IAuditTrailRepository
    {
        private readonly InMemoryStore store;

        public AuditTrailRepository(InMemoryStore store)
        {
            this.store = store;
        }

        /// <summary>
        /// ExperimentId is nullable and compared to an int, so entries with no experiment never
        /// match here; those are what GetNonExperimentAuditTrailsByDate returns.
        /// </summary>
        public IList<AuditTrailMessage> GetAllAuditTrailMessageByExperimentId(int experimentId) => this.Where(m => m.ExperimentId == experimentId);

        /// <summary>
        /// Both ends of the range are inclusive.
        /// </summary>
        public IList<AuditTrailMessage> GetNonExperimentAuditTrailsByDate(DateTime from, DateTime to) => this.Where(m => m.ExperimentId == null && m.LogTime >= from && m.LogTime <= to);

        private IList<AuditTrailMessage> Where(Func<AuditTrailMessage, bool> predicate)
        {
            lock (this.store)
            {
                // OrderBy is stable, so entries with equal LogTime keep the order they were added
                // in.
                return this.store.AuditTrailMessages.Where(predicate).OrderBy(m => m.LogTime).ToList();
            }
        }
    }

    public class LocalSettingsRepository : ILocalSettingsRepository
    {
        private readonly InMemoryStore store;

        public LocalSettingsRepository(InMemoryStore store)
        {
            this.store = store;
        }

        /// <summary>
        /// Returns the store's object without a lock or copy; it is null until the host sets it.
        /// </summary>
        public LocalSettings GetLocalSettingsForCurrentApplicationPrefetched() => this.store.LocalSettings;
    }

    public class SystemSettingsRepository : ISystemSettingsRepository
    {
        private readonly InMemoryStore store;

        public SystemSettingsRepository(InMemoryStore store)
        {
            this.store = store;
        }

        public SystemSettings GetSystemSettingsPrefetched() => this.store.SystemSettings;
    }
}
