namespace Ident.PersistenceAccess.Repositories
{
    using System.Collections.Generic;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.ApplicationSettings;
    using Ident.ObjectModel.AuditTrail;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;

    /// <summary>
    /// The application's data, kept in memory (one instance, registered as a singleton). The
    /// repositories and services read and change it while holding a lock on the store.
    /// </summary>
    public class InMemoryStore
    {
        private int lastId;

        public List<Experiment> Experiments { get; } = new List<Experiment>();

        public List<ExperimentHeader> ExperimentHeaders { get; } = new List<ExperimentHeader>();

        public List<AssayProfile> AssayProfiles { get; } = new List<AssayProfile>();

        public List<AuditTrailMessage> AuditTrailMessages { get; } = new List<AuditTrailMessage>();

        /// <summary>
        /// Gets the locks on objects by object id (see ObjectLockService).
        /// </summary>
        public Dictionary<int, ObjectLock> ObjectLocks { get; } = new Dictionary<int, ObjectLock>();

        /// <summary>
        /// Gets or sets the settings of this installation (the host sets them from its settings).
        /// </summary>
        public LocalSettings LocalSettings { get; set; }

        /// <summary>
        /// Gets or sets the settings shared by all installations (the host sets them from its settings).
        /// </summary>
        public SystemSettings SystemSettings { get; set; }

        /// <summary>
        /// Gets a new id, unique in the store.
        /// </summary>
        public int NextId() => ++this.lastId;
    }
}
