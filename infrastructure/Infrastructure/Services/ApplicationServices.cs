/*
 * Small application services over the shared in-memory store, the current session and the
 * repositories. The audit trail logger stamps each entry with the current UTC time and the user of
 * the current session, then adds it to the store under a lock on the store object. The object lock
 * service takes that same lock. The repository-backed services only read. The remembered folders
 * are plain properties held in memory by the instance.
 */
namespace Ident.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Infrastructure.Constants;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.AuditTrail;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.PersistenceAccess.Repositories;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Writes the audit trail into the store, as the signed-in user.
    /// </summary>
    public class IdentAuditTrailLogger : IIdentAuditTrailLogger
    {
        private readonly InMemoryStore store;
        private readonly ISessionController sessionController;

        public IdentAuditTrailLogger(InMemoryStore store, ISessionController sessionController)
        {
            this.store = store;
            this.sessionController = sessionController;
        }

        public void Log(AuditTrailContext context, RalsatraMessage message, Experiment experiment)
        {
            // The message is turned into text with ToStringUI when it is logged. Reading
            // CurrentSession.CurrentUser needs a signed-in session at call time. A null experiment
            // leaves ExperimentId null.
            var entry = new AuditTrailMessage
            {
                LogTime = DateTime.UtcNow,
                Context = context,
                Message = message.ToStringUI(),
                UserName = this.sessionController.CurrentSession.CurrentUser.UserName,
                ExperimentId = experiment?.Id,
            };
            // Other callers also lock the store object, so adds to its shared message list never
            // overlap.
            lock (this.store)
            {
                this.store.AuditTrailMessages.Add(entry);
            }
        }
    }

    /// <summary>
    /// The id of this installation, from the local settings.
    /// </summary>
    public class ApplicationIdService : IApplicationIdService
    {
        private readonly ILocalSettingsRepository localSettingsRepository;

        public ApplicationIdService(ILocalSettingsRepository localSettingsRepository)
        {
            this.localSettingsRepository = localSettingsRepository;
        }

        /// <summary>
        /// Reads the prefetched local settings of the current application on every call.
        /// </summary>
        public Guid GetApplicationId() => this.localSettingsRepository.GetLocalSettingsForCurrentApplicationPrefetched().ApplicationId;
    }

    /// <summary>
    /// The assay profile names of a mode, each once, in alphabetical order.
    /// </summary>
    public class ActivationStatusService : IActivationStatusService
    {
        private readonly IAssayProfileRepository assayProfileRepository;

        public ActivationStatusService(IAssayProfileRepository assayProfileRepository)
        {
            this.assayProfileRepository = assayProfileRepository;
        }

        /// <summary>
        /// Distinct uses default string equality, which is case-sensitive, and the sort uses the
        /// current culture. For example, names B, a, B give a, B under an English culture. ToList
        /// makes the result a snapshot of the repository at call time.
        /// </summary>
        public IEnumerable<string> GetAllAssayProfileNames(ApplicationMode applicationMode) => this.assayProfileRepository.GetAllAssayProfiles(applicationMode).Select(p => p.Name).Distinct().OrderBy(n => n, StringComparer.CurrentCulture).ToList();
    }

    /// <summary>
    /// Merges run profiles: the steps of the profiles in order, a step that several share once.
    /// </summary>
    public class RunProfileCompatibilityCheckService : IRunProfileCompatibilityCheckService
    {
        private readonly IAssayProfileRepository assayProfileRepository;

        public RunProfileCompatibilityCheckService(IAssayProfileRepository assayProfileRepository)
        {
            this.assayProfileRepository = assayProfileRepository;
        }

        public RunProfile MergeRunProfiles(IEnumerable<AssayProfileKey> assayProfileKeys)
        {
            // Each key is looked up by name, version and mode. Steps are concatenated in key
            // order, and Distinct keeps the first of equal steps, as judged by the step type's own
            // equality. For example, steps A,B and B,C give A,B,C. No keys give a profile with no
            // steps.
            return new RunProfile { Steps = assayProfileKeys.SelectMany(k => this.assayProfileRepository.GetByNameVersionAndMode(k).RunProfile.Steps).Distinct().ToList() };
        }
    }

    /// <summary>
    /// The folders the user chose last, kept while the application runs.
    /// </summary>
    public class MostRecentlyUsedService : IMostRecentlyUsedService
    {
        /// <summary>
        /// Each folder is null until set and lives only as long as this instance.
        /// </summary>
        public string PathForExportedExperimentsForClosedMode { get; set; }

        public string PathForExportedExperimentsForUDTMode { get; set; }

        public string ExperimentImportPathForClosedMode { get; set; }

        public string ExperimentImportPathForUDTMode { get; set; }

        public string SupportPackageExportPath { get; set; }
    }
}
