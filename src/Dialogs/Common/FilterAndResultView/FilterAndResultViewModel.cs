/*
 * Hosts an assay filter view and an assay result view as two child view models, both built in
 * OnPrepare from the environment, permissions and shared filter that Initialize must supply first.
 * Activation, deactivation and release are passed on to the children, and OnRelease drops them and
 * ends both event subscriptions. When a filter-updated event arrives for this environment, the
 * filter view is brought in line and an asynchronous assay query is started. When a run is
 * released in the unreleased environment, three repository queries build a filter to publish, an
 * information message chosen from their counts, and, if any assays matched, a request to show
 * them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Ident.Controls.MVVM.Commands;
using Ident.Infrastructure;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.Events;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ralsatra.ApplicationFramework.Foundation;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ident.ResultExplorer.Dialogs.Common.FilterView;
using Ident.ResultExplorer.Dialogs.Common.ResultView;
using Ident.ResultExplorer.Events;
using static Ident.ResultExplorer.Resources.Labels;
using Ident.ResultExplorer.Resources;
using MessageKeys = Ident.ResultExplorer.Resources.Messages.MessageKeys;
using static Ident.ResultExplorer.Resources.Messages;
using Ident.ResultExplorer.Services;
using Ident.ResultExplorer.TransferObjects;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;

namespace Ident.ResultExplorer.Dialogs.Common.FilterAndResultView
{
    /// <summary>
    /// Parent view model whose children and subscriptions live from OnPrepare until OnRelease.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "AB: The IDisposable interface is implemented in the base class.")]
    public class FilterAndResultViewModel : ViewModelBase, IFilterAndResultViewModel
    {
        #region Private fields

        /// <summary>
        /// Used both to subscribe to the filter and run-release events and to publish filter and
        /// assay-view events.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Created in OnPrepare and set back to null in OnRelease, so the Try helpers skip it
        /// outside that span.
        /// </summary>
        private IAssayFilterViewModel _assayFilterViewModel = null;
        private IAssayFilterResultViewModel _assayFilterResultViewModel = null;
        /// <summary>
        /// Set by Initialize and handed to both children in OnPrepare; the filter handler
        /// overwrites its fields one by one and passes it to the filter view again.
        /// </summary>
        private AssayFilterTO _filter;

        /// <summary>
        /// A new handle is made for every retrieval started by the filter handler; the previous one
        /// is not kept.
        /// </summary>
        private ServiceHandle _retrieveAssaysDataHandle;

        private readonly ISessionController _sessionController;
        /// <summary>
        /// Read from the current session on each activation and used as the mode for the
        /// run-release queries.
        /// </summary>
        private ApplicationMode _applicationMode;

        #endregion Private fields

        #region Constructor

        public FilterAndResultViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            ISessionController sessionController)
            : base(container)
        {
            // Runs before any field is set, so it must not depend on the injected services.
            CreateLocalCommands();

            DisplayName = Labels.Dialog_Caption;

            _eventAggregator = eventAggregator;
            _sessionController = sessionController;
        }

        #endregion Constructor

        #region Activation / Release

        protected override void OnActivate()
        {
            base.OnActivate();

            // Captured before the children are activated, so a changed session mode is picked up
            // on every reactivation.
            _applicationMode = this._sessionController.CurrentSession.Mode;

            // Before OnPrepare both children are null and this does nothing.
            ActivateAllViewModels();
        }

        protected override void OnDeactivate()
        {
            // Children are deactivated before the base class runs its own deactivation.
            TryDeactivateAllViewModels();

            base.OnDeactivate();
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();

            // Create window content viewmodels
            this._assayFilterViewModel = Container.Resolve<IAssayFilterViewModel>();
            // Environment.Value throws InvalidOperationException if Initialize was not called
            // before Prepare.
            this._assayFilterViewModel.Initialize(this.Environment.Value, _filter);

            _assayFilterResultViewModel = Container.Resolve<IAssayFilterResultViewModel>();
            _assayFilterResultViewModel.Initialize(Environment.Value, _filter);

            // Each child places its view into its own named region of this dialog's scoped region
            // manager.
            _assayFilterViewModel.Prepare(ScopedRegionManager, RegionNames.AssayFilter_MainRegion);
            _assayFilterResultViewModel.Prepare(ScopedRegionManager, RegionNames.FilterView_FilterResultsRegion);

            // Uses the permissions string given to Initialize.
            UserCanActivate = _sessionController.CurrentUserHasPermission(this.Permissions);

            // Event subscriptions
            _eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Subscribe(OnAssayFilterParametersApplied, ThreadOption.UIThread, false, args => args.Environment == this.Environment.Value);
            // The filter subscription above runs on the UI thread, does not keep this instance
            // alive, and only receives events whose Environment equals this one; the run-release
            // subscription uses the default options.
            _eventAggregator.GetEvent<ProceedToApprovalAfterRunReleaseEvent>().Subscribe(OnProceedToApprovalAfterRunReleaseEvent);
        }

        protected override void OnRelease()
        {
            // Children are deactivated, then released and cleared, before the event handlers are
            // removed.
            TryDeactivateAllViewModels();
            TryReleaseAllViewModels();

            // Unsubscribe events
            _eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Unsubscribe(OnAssayFilterParametersApplied);
            // Without these removals a released dialog would still react to filter and run-release
            // events.
            _eventAggregator.GetEvent<ProceedToApprovalAfterRunReleaseEvent>().Unsubscribe(OnProceedToApprovalAfterRunReleaseEvent);

            base.OnRelease();
        }

        #endregion Activation / Release

        #region Public members

        /// <summary>
        /// Null until Initialize runs; OnPrepare and the filter handler read Value and need it set.
        /// </summary>
        public Environmental? Environment { get; private set; }

        private string Permissions { get; set; }

        /// <summary>
        /// Must be called before Prepare, because OnPrepare resolves and initializes the children
        /// from these values.
        /// </summary>
        public void Initialize(Environmental environment, string permissions, AssayFilterTO filter)
        {
            Environment = environment;
            this.Permissions = permissions;

            _filter = filter;
        }

        #endregion Public members

        #region Event handling

        /// <summary>
        /// Stores the new options in the retrieval controller, copies them into the shared filter
        /// if the filter view shows different ones, then starts the query for this environment.
        /// </summary>
        private void OnAssayFilterParametersApplied(AssayFilterUpdatedEventArguments args)
        {
            var repositoryFacade = this.Container.Resolve<IAssayRetrievalController>();
            repositoryFacade.SetAssayFilterOptions(args.FilterTO, Environment.Value);

            // Requires the filter child to be an AssayFilterViewModel; DeepEquals decides whether
            // the view needs updating at all.
            if (!(this._assayFilterViewModel as AssayFilterViewModel).FilterTO.DeepEquals(args.FilterTO))
            {
                this._filter.ApplicationMode = args.FilterTO.ApplicationMode;
                this._filter.CyclerSerialNumber = args.FilterTO.CyclerSerialNumber;
                this._filter.DateFrom = args.FilterTO.DateFrom;
                this._filter.DateTo = args.FilterTO.DateTo;
                this._filter.ExperimentName = args.FilterTO.ExperimentName;
                this._filter.IsAdvancedFilterOptionsSelected = args.FilterTO.IsAdvancedFilterOptionsSelected;
                this._filter.IsSuccessfulAssaysSelected = args.FilterTO.IsSuccessfulAssaysSelected;
                this._filter.IsFailedAssaysSelected = args.FilterTO.IsFailedAssaysSelected;
                this._filter.IsPendingAssaysSelected = args.FilterTO.IsPendingAssaysSelected;
                this._filter.IsImportedAssaysSelected = args.FilterTO.IsImportedAssaysSelected;
                this._filter.IsFilterAssaysSelected = args.FilterTO.IsFilterAssaysSelected;
                this._filter.IsSpecificCyclerSelected = args.FilterTO.IsSpecificCyclerSelected;
                this._filter.IsSpecificExperimentSelected = args.FilterTO.IsSpecificExperimentSelected;
                this._filter.IsSpecificOperatorSelected = args.FilterTO.IsSpecificOperatorSelected;
                this._filter.IsSpecificSampleIdsSelected = args.FilterTO.IsSpecificSampleIdsSelected;
                this._filter.OperatorID = args.FilterTO.OperatorID;
                this._filter.SampleIds = args.FilterTO.SampleIds;

                // The filter view is re-initialized only when its filter differed from the one in
                // the event.
                this._assayFilterViewModel.Initialize(args.Environment, this._filter);
            }
            
            this._retrieveAssaysDataHandle = (new ServiceHandle());

            // Different query for unreleased and released assays
            if (this.Environment.Value == Environmental.Unreleased)
            {
                // Only the unreleased query receives InformIfNoMatchesFound; any environment other
                // than these two starts no query.
                repositoryFacade.RetrieveUnreleasedAssaysAsync(this._retrieveAssaysDataHandle, this._filter.ApplicationMode, args.InformIfNoMatchesFound);
            }
            else if (this.Environment.Value == Environmental.Released)
            {
                repositoryFacade.RetrieveReleasedAssaysAsync(this._retrieveAssaysDataHandle, this._filter.ApplicationMode);
            }
        }

        /// <summary>
        /// Creates assay filter options after run was released
        /// and issues request for refreshing the results
        /// </summary>
        private void OnProceedToApprovalAfterRunReleaseEvent(ProceedToApprovalAfterRunReleaseEventArgs eventArgs)
        {
            // Environment is nullable, so an uninitialized instance also returns here.
            if (this.Environment != Environmental.Unreleased)
                return;

            // Get assays with same experiment names and same dates
            var convertedStartDate = eventArgs.StartTime.Date.ToUniversalTime();

            var finishDateAndTime = eventArgs.FinishTime;
            // Moves to the last second of the finish day in local time, then to UTC; a finish at
            // 14:30 local becomes 23:59:59 local of that day.
            var convertedFinishDateAndTime = finishDateAndTime.ToLocalTime().Date.AddDays(1).AddSeconds(-1).ToUniversalTime();

            // Normal assays
            var filterTO = new AssayAdvancedFilterTO
            {
                FilterExperiment = true,
                FilterExperimentStatus = true,
                ExperimentName = eventArgs.ExperimentName,
                StartDate = eventArgs.StartTime,
                EndDate = eventArgs.FinishTime
            };

            // The first query covers every finished status but excludes Pending.
            filterTO.AssayStatuses.Add(AssayStatus.Success);
            filterTO.AssayStatuses.Add(AssayStatus.Error);
            filterTO.AssayStatuses.Add(AssayStatus.SampleFailed);
            filterTO.AssayStatuses.Add(AssayStatus.Cancelled);

            // Only not-released and in-progress assays are asked for at first.
            filterTO.ReleaseStatuses.Add(AssayReleaseStatus.NotReleased);
            filterTO.ReleaseStatuses.Add(AssayReleaseStatus.ReleasedInProgress);

            // Disposed in the finally block even when a query or dialog throws.
            var unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create();

            try
            {
                var repository = Container.Resolve<IExperimentRepository>();

                bool hasReachedMaximumNumberOfAssaysForRelease;
                // Its max-count flag is overwritten by the next call, so the flag later published
                // comes from the pending query.
                var matchingAssays = repository.GetAssaysByAdvancedFilter(filterTO, this._applicationMode, out hasReachedMaximumNumberOfAssaysForRelease);

                // Pending assays
                filterTO.AssayStatuses.Add(AssayStatus.Pending);
                var contaminationCheckRequired = repository.GetAssaysByAdvancedFilter(filterTO, this._applicationMode, out hasReachedMaximumNumberOfAssaysForRelease);

                // Full released assays
                filterTO.ReleaseStatuses.Add(AssayReleaseStatus.Released);

                bool repositoryProxyHasReachedMaximumNumberOfAssays;
                var repositoryProxy = Container.Resolve<IExperimentRepositoryProxy>();
                var assaysFullyReleased = repositoryProxy.GetAssaysByAdvancedFilter(filterTO, this._applicationMode, true, out repositoryProxyHasReachedMaximumNumberOfAssays);

                // Set filter options in view
                var assayFilterTO = new AssayFilterTO
                {
                    ApplicationMode = this._applicationMode,
                    IsAdvancedFilterOptionsSelected = true,
                    IsFilterAssaysSelected = false,
                    IsSuccessfulAssaysSelected = true,
                    IsFailedAssaysSelected = true,
                    IsPendingAssaysSelected = true,
                    IsImportedAssaysSelected = true,
                    IsSpecificOperatorSelected = false,
                    OperatorID = String.Empty,
                    IsSpecificCyclerSelected = false,
                    CyclerSerialNumber = String.Empty,
                    IsSpecificSampleIdsSelected = false,
                    SampleIds = String.Empty,
                    IsSpecificExperimentSelected = true,
                    ExperimentName = eventArgs.ExperimentName,
                    DateFrom = convertedStartDate,
                    DateTo = convertedFinishDateAndTime
                };

                assayFilterTO.ReleaseStatuses.Add(AssayReleaseStatus.NotReleased);
                assayFilterTO.ReleaseStatuses.Add(AssayReleaseStatus.ReleasedInProgress);

                // Subscribers are asked not to report empty results; since this instance is
                // Unreleased, its own filter handler also receives this and starts a retrieval.
                _eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Publish(new AssayFilterUpdatedEventArguments(assayFilterTO, Environmental.Unreleased, false));

                // Chooses the message from three counts: first, pending-inclusive, all-release.
                // With no first matches, counts 0, 0, 3 give AllAssaysFullyReleased, 0, 2, 5 give
                // SomePendingAndFullyReleasedAssays, and 0, 2, 2 give AllAssaysPending; with some
                // matches and equal first and pending counts, a message appears only when the
                // third count is larger.
                if (matchingAssays.Count == 0)
                {
                    // Case 1 - release result assays: None
                    if ((contaminationCheckRequired.Count == 0) && (assaysFullyReleased.Count > 0))
                    {
                        // a.i: all assays were released - all assays pending and fully released
                        Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                            new RalsatraMessage(MessageKeys.AllAssaysFullyReleased),
                            Labels.AssayFilter_Information);
                    }
                    else if (contaminationCheckRequired.Count < assaysFullyReleased.Count)
                    {
                        // a.ii: same or less assays pending then fully released
                        Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                            new RalsatraMessage(MessageKeys.SomePendingAndFullyReleasedAssays),
                            Labels.AssayFilter_Information);
                    }
                    else
                    {
                        // a.ii: all assays pending
                        Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                            new RalsatraMessage(MessageKeys.AllAssaysPending),
                            Labels.AssayFilter_Information);
                    }
                }
                else
                {
                    // Case 2: release result assays: Some
                    if (matchingAssays.Count == contaminationCheckRequired.Count)
                    {
                        // b.i: all assays released - n/a
                        if (contaminationCheckRequired.Count < assaysFullyReleased.Count)
                        {
                            // all assays were released - all assays pending and fully released
                            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                                new RalsatraMessage(MessageKeys.SomeAssaysFullyReleased),
                                Labels.AssayFilter_Information);
                        }
                    }
                    else
                    // b.ii: no assays released but at least one in progress - some assays pending
                    {
                        // Reached when pending assays added to the first result; counts 3, 5, 8
                        // give this message.
                        if (contaminationCheckRequired.Count < assaysFullyReleased.Count)
                        {
                            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                                new RalsatraMessage(MessageKeys.SomePendingAndFullyReleasedAssays),
                                Labels.AssayFilter_Information);
                        }
                        else
                        {
                            // Counts 3, 5, 5 give SomePendingAssays.
                            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                                new RalsatraMessage(MessageKeys.SomePendingAssays),
                                Labels.AssayFilter_Information);
                        }
                    }

                    // The assay view is requested only when the first query found assays, and it
                    // shows that first result.
                    _eventAggregator.GetEvent<AssayViewRequestedEvent>().Publish(new AssayViewRequestedEventArguments(matchingAssays, hasReachedMaximumNumberOfAssaysForRelease, Environmental.Unreleased));
                }
            }
            finally
            {
                // The unit of work covers the repository and proxy queries made above.
                if (unitOfWork != null)
                {
                    unitOfWork.Dispose();
                }
            }
        }

        #endregion Event handling

        #region Private methods

        private void ActivateAllViewModels()
        {
            TryActivateViewModel(_assayFilterViewModel);
            TryActivateViewModel(_assayFilterResultViewModel);
        }

        private void TryDeactivateAllViewModels()
        {
            TryDeactivateViewModel(this._assayFilterViewModel);
            TryDeactivateViewModel(this._assayFilterResultViewModel);
        }

        /// <summary>
        /// Does nothing for a null child or one that reports it cannot deactivate; activate and
        /// release follow the same pattern.
        /// </summary>
        private void TryDeactivateViewModel(IViewModel viewModel)
        {
            if (viewModel != null && viewModel.CanDeactivate)
            {
                viewModel.Deactivate();
            }
        }

        private void TryActivateViewModel(IViewModel viewModel)
        {
            if (viewModel != null && viewModel.CanActivate)
            {
                viewModel.Activate();
            }
        }

        private void TryReleaseAllViewModels()
        {
            TryReleaseViewModel(this._assayFilterViewModel);
            TryReleaseViewModel(this._assayFilterResultViewModel);

            // Clearing the references makes later deactivate or release calls skip the children.
            this._assayFilterViewModel = null;
            this._assayFilterResultViewModel = null;
        }

        private void TryReleaseViewModel(IViewModel viewModel)
        {
            if (viewModel != null && viewModel.CanRelease)
            {
                viewModel.Release();
            }
        }

        #endregion Private methods

        #region Local commands creation

        private void CreateLocalCommands()
        {
        }

        #endregion Local commands creation
    }
}
