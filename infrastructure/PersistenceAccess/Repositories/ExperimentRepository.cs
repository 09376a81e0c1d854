namespace Ident.PersistenceAccess.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Experiments;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The experiments of the store and the assay lists built from them. The experiments returned
    /// are the stored ones. An assay counts as fully released when its release status is Released,
    /// as released when it is VerifiedBetaOnly (partially released) or fully released, and as
    /// imported (list status Imported) when its experiment carries no application id, which the
    /// import clears. An assay shows as locked while another user than the signed-in one holds a
    /// lock on it that has not timed out. An advanced filter without release statuses takes those
    /// of its list: the released ones, or those not fully released. The lists are ordered by run start, newest
    /// first, and cut at the maximum query size of the system constants.
    /// </summary>
    public class ExperimentRepository : IExperimentRepositoryProxy
    {
        private static readonly AssayReleaseStatus[] FullyReleased = { AssayReleaseStatus.Released };

        private static readonly AssayReleaseStatus[] PartlyReleased = { AssayReleaseStatus.VerifiedBetaOnly };

        private readonly InMemoryStore store;
        private readonly ISystemConstantsService systemConstants;
        private readonly ISessionController sessionController;

        public ExperimentRepository(InMemoryStore store, ISystemConstantsService systemConstants, ISessionController sessionController)
        {
            this.store = store;
            this.systemConstants = systemConstants;
            this.sessionController = sessionController;
        }

        public Experiment GetByName(string name) => this.Find(e => e.Name == name);

        public Experiment GetByNamePrefetched(string name) => this.GetByName(name);

        public Experiment GetByNameIgnoreCase(string name) => this.Find(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Gets the experiment the assay names, or null.
        /// </summary>
        public Experiment GetByAssay(AssayTO assay) => this.GetByName(assay.ExperimentName);

        public bool CanBeExported(string experimentName) => this.GetByName(experimentName) != null;

        public AssayReleaseStatus? GetAssayReleaseStatus(int assayId, string experimentName) => this.GetByName(experimentName)?.Assays.FirstOrDefault(a => a.Id == assayId)?.ReleaseStatus;

        public IList<AssayTO> GetAssaysByAdvancedFilter(AssayAdvancedFilterTO filter, ApplicationMode applicationMode, out bool wasRestricted)
        {
            return this.GetAssaysByAdvancedFilter(filter, applicationMode, false, out wasRestricted);
        }

        public IList<AssayTO> GetAssaysByAdvancedFilter(AssayAdvancedFilterTO filter, ApplicationMode applicationMode, bool includeFullyReleased, out bool wasRestricted)
        {
            var sampleIds = filter.SampleIds.Select(s => s.Trim()).ToList();
            return this.Query(
                filter.StartDate,
                filter.EndDate,
                applicationMode,
                (e, a, to) => (includeFullyReleased || !FullyReleased.Contains(a.ReleaseStatus))
                    && (filter.ReleaseStatuses.Count == 0 ? !includeFullyReleased || IsReleased(a.ReleaseStatus, true) : filter.ReleaseStatuses.Contains(a.ReleaseStatus))
                    && (!filter.FilterAssays || filter.AssayNames.Contains(a.AssayProfileName))
                    && (!filter.FilterExperimentStatus || filter.AssayStatuses.Contains(to.Status))
                    && (!filter.FilterExperiment || Same(e.Name, filter.ExperimentName))
                    && (!filter.FilterSample || a.Samples.Any(s => sampleIds.Any(id => Same(s.SampleId, id))))
                    && (!filter.FilterOperator || Same(e.OperatorName, filter.OperatorName))
                    && (!filter.FilterInstrumentSerialNumber || Same(e.CyclerSerialNumber, filter.InstrumentSerialNumber)),
                out wasRestricted);
        }

        public IList<AssayTO> GetReleasedAssaysByDateInterval(DateTime startDate, DateTime endDate, ApplicationMode applicationMode, bool includeFullyReleased, out bool wasRestricted)
        {
            return this.Query(startDate, endDate, applicationMode, (e, a, to) => IsReleased(a.ReleaseStatus, includeFullyReleased), out wasRestricted);
        }

        public IList<AssayTO> GetUnreleasedAssaysByDateInterval(DateTime startDate, DateTime endDate, ApplicationMode applicationMode, out bool wasRestricted)
        {
            return this.Query(startDate, endDate, applicationMode, (e, a, to) => !FullyReleased.Contains(a.ReleaseStatus), out wasRestricted);
        }

        /// <summary>
        /// Stores a new experiment (one not got from this repository) with new ids for it and its
        /// assays, and a header; of a stored one, only assays added since get ids.
        /// </summary>
        public void SaveOrUpdate(Experiment experiment)
        {
            lock (this.store)
            {
                var isNew = !this.store.Experiments.Contains(experiment);
                foreach (var assay in experiment.Assays.Where(a => isNew || a.Id == 0))
                {
                    assay.Id = this.store.NextId();
                }

                if (isNew)
                {
                    experiment.Id = this.store.NextId();
                    this.store.Experiments.Add(experiment);
                    this.store.ExperimentHeaders.Add(new ExperimentHeader { Id = experiment.Id, Name = experiment.Name });
                }
            }
        }

        public void Delete(Experiment experiment)
        {
            lock (this.store)
            {
                this.store.Experiments.RemoveAll(e => e.Id == experiment.Id);
            }
        }

        private static bool IsReleased(AssayReleaseStatus status, bool includeFullyReleased) => PartlyReleased.Contains(status) || (includeFullyReleased && FullyReleased.Contains(status));

        private static bool Same(string stored, string wanted) => string.Equals(stored?.Trim(), wanted?.Trim(), StringComparison.OrdinalIgnoreCase);

        private AssayTO ToAssayTO(Experiment experiment, Assay assay)
        {
            this.store.ObjectLocks.TryGetValue(assay.Id, out var objectLock);
            var lockOwner = objectLock != null && !objectLock.IsTimedOut && objectLock.UserName != this.sessionController.CurrentSession.CurrentUser.UserName ? objectLock.UserName : null;
            return new AssayTO
            {
                Id = assay.Id,
                Name = assay.AssayProfileName,
                Version = assay.AssayProfileVersion,
                ExperimentName = experiment.Name,
                RunDateString = experiment.RunResult.StartTime.ToLocalTime().ToString(CultureInfo.CurrentCulture),
                Status = experiment.ApplicationId == Guid.Empty ? AssayStatus.Imported : assay.AnalysisResult.AssayStatus,
                ReleaseStatus = assay.ReleaseStatus,
                FailedFlag = assay.AnalysisResult.AssayStatus == AssayStatus.Failed ? AssayFailedFlag.AssayRunFailed : AssayFailedFlag.None,
                OperatorName = experiment.OperatorName ?? string.Empty,
                IsLocked = lockOwner != null,
                LockOwnerUserName = lockOwner,
            };
        }

        private Experiment Find(Func<Experiment, bool> predicate)
        {
            lock (this.store)
            {
                return this.store.Experiments.FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// Lists the assays of the mode whose run started in the interval and that match.
        /// </summary>
        private IList<AssayTO> Query(DateTime startDate, DateTime endDate, ApplicationMode applicationMode, Func<Experiment, Assay, AssayTO, bool> matches, out bool wasRestricted)
        {
            List<AssayTO> found;
            lock (this.store)
            {
                found = (from e in this.store.Experiments
                         where e.RunResult.StartTime >= startDate && e.RunResult.StartTime <= endDate
                         orderby e.RunResult.StartTime descending
                         from a in e.Assays
                         where a.ApplicationMode == applicationMode
                         let to = ToAssayTO(e, a)
                         where matches(e, a, to)
                         select to).ToList();
            }

            var max = this.systemConstants.GetAssaysForApprovalAndArchiveMaxQuerySize;
            wasRestricted = found.Count > max;
            return found.Take(max).ToList();
        }
    }
}
