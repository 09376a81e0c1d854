/*
 * Hosts the result-explorer screen for one environment, swapping a filter-and-results view and an
 * assay-selector view in a main region and showing an optional view in a full-screen region.
 * Preparing the object subscribes it to aggregator events that carry its own Environment, and
 * releasing it unsubscribes first and then deactivates and releases the child views. A view
 * request replaces the current view with the selector, and closing that view brings back the
 * filter. One filter object lives as long as this instance and is handed to every filter view, so
 * the user's criteria survive view switches until a reset event restores the defaults.
 */
namespace Ident.ResultExplorer.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Unity;

    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Environments;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Data;

    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Events;
    using Ident.Infrastructure.Interfaces;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.Services;
    using Ident.ObjectModel.DataTypes;
    using Ident.ResultExplorer.Dialogs.Common;
    using Ident.ResultExplorer.Dialogs.Common.FilterAndResultView;
    using Ident.ResultExplorer.TransferObjects;
    using Ident.Infrastructure.TransferObjects;
    
    public abstract class ResultExplorerViewModelBase : EnvironmentViewModelBase
    {
        #region Fields
        /// <summary>
        /// Shared with other components to publish and receive the events handled below.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// The single filter state for this instance; it is passed by reference to each new filter
        /// view and is only reset by InitializeFilterDefaultValues.
        /// </summary>
        private readonly AssayFilterTO assayFilterTO;
        private readonly ISessionController sessionController;
        /// <summary>
        /// The view shown in the main region, either the filter view or the assay selector; null
        /// until the first activation or after a successful release.
        /// </summary>
        private IViewModel currentViewModel;
        private IAssaySelectorViewModel assaySelectorViewModel;
        private IFilterAndResultViewModel filterAndResultViewModel;
        /// <summary>
        /// The view shown in the full-screen region; it stays set when it refuses release, so
        /// OnActivate can show it again.
        /// </summary>
        private IViewModel fullScreenViewModel;
        #endregion

        /// <summary>
        /// Permission string checked in OnPrepare to set UserCanActivate and also passed to each
        /// filter view.
        /// </summary>
        protected abstract string Permissions { get; }

        protected abstract string FullScreenRegionName { get; }

        protected abstract string MainRegionName { get; }

        /// <summary>
        /// Used to filter incoming events to this instance and to tag the events it publishes.
        /// </summary>
        protected abstract Environmental Environment { get; }

        /// <summary>
        /// Called from the base constructor path, so an override runs before the derived
        /// constructor body and must not rely on fields that body sets.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "QX: Method implementation here is by design")]
        protected abstract IRalsatraObservableList<AssayReleaseStatus> GetFilterDefaultReleaseStatuses();

        #region Constructor
        protected ResultExplorerViewModelBase(Unity.IUnityContainer container,
                                    IEventAggregator eventAggregator,
                                    ISessionController sessionController)
            : base(container)
        {
            this.assayFilterTO = new AssayFilterTO();
            this.eventAggregator = eventAggregator;
            this.sessionController = sessionController;

            // Runs before the session mode is copied, so the mode is not overwritten by the
            // defaults.
            this.InitializeFilterDefaultValues();

            if (sessionController.IsSessionActive)
            {
                assayFilterTO.ApplicationMode = sessionController.CurrentSession.Mode;
            }
        }
        #endregion

        #region Overrides
        protected override void OnPrepare()
        {
            base.OnPrepare();
            // Checked once per prepare; a permission change later is not picked up until the next
            // prepare.
            this.UserCanActivate = this.sessionController.CurrentUserHasPermission(Permissions);
            this.SubscribeEvents();
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // On the first activation no view exists yet, so the filter view is created;
            // afterwards the view that was left showing is reactivated instead.
            if (this.currentViewModel == null)
            {
                ShowAssayFilter();
            }
            else
            {
                this.currentViewModel.Activate();
            }

            // The full-screen view is activated after the main view so it ends up on top again
            // after a deactivate and reactivate cycle.
            if (this.fullScreenViewModel != null && this.fullScreenViewModel.CanActivate)
            {
                this.fullScreenViewModel.Activate();
            }
        }

        protected override void OnDeactivate()
        {
            // Child views are deactivated before the base deactivation so they leave their regions
            // while this view is still active.
            this.TryDeactivateAllViewModels();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // Unsubscribing first stops handlers from creating new child views while the existing
            // ones are being torn down.
            this.UnsubscribeEvents();
            this.TryDeactivateAllViewModels();
            this.TryReleaseAllViewModels();
            base.OnRelease();
        }
        #endregion

        #region Events
        private void OnAssayViewRequestedEvent(AssayViewRequestedEventArguments arg)
        {
            // Only the Research environment screens out completed assays; other environments open
            // every requested assay.
            if (Environment == Environmental.Research)
            {
                // Each completed assay triggers its own information dialog, so three completed
                // assays give three dialogs.
                IList<AssayTO> completedReleasedAssays = this.GetFullyReleased(arg.AssayList);
                if (completedReleasedAssays.Count > 0)
                {
                    var informationDialogViewModel = this.Container.Resolve<IInformationDialogViewModel>();
                    foreach (AssayTO assayTO in completedReleasedAssays)
                    {
                        informationDialogViewModel.ShowInformation(new Ralsatra.ApplicationFramework.Internationalization.RalsatraMessage(Ident.ResultExplorer.Resources.Messages.MessageKeys.AssayFilterResul_AssayAlreadyReleased_msg, assayTO.Name, assayTO.ExperimentName),
                                                Ident.ResultExplorer.Resources.Messages.AssayFilterResul_AssayAlreadyReleased_Caption);
                    }
                }

                // Except removes the completed instances and also collapses duplicates in the
                // request, so an assay listed twice is shown once.
                var toDisplayAssays = arg.AssayList.Except(completedReleasedAssays).ToList();
                if (toDisplayAssays.Count > 0)
                {
                    ShowAssaysDialog(toDisplayAssays);
                }
                else
                {
                    // When every requested assay was completed, no selector opens and the filter
                    // is published again so the filter view stays current.
                    this.eventAggregator.GetEvent<AssayFilterUpdatedEvent>()
                                        .Publish(new AssayFilterUpdatedEventArguments(assayFilterTO, Environment));
                }
            }
            else
            { 
                ShowAssaysDialog(arg.AssayList); 
            }
        }

        /// <summary>
        /// Returns the requested assays whose release status is Completed; a null status never
        /// equals Completed, so such assays are not counted. For assays with statuses Completed,
        /// null and any other value, the result holds only the first.
        /// </summary>
        private IList<AssayTO> GetFullyReleased(IEnumerable<AssayTO> assays)
        {
            var completedReleasedAssays = new List<AssayTO>();

            IExperimentRepositoryProxy proxy = Container.Resolve<IExperimentRepositoryProxy>();
            // All status lookups share one unit of work, which is disposed when the loop ends or
            // throws.
            using (Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                foreach (AssayTO assayTO in assays)
                {
                    AssayReleaseStatus? releaseStatus = proxy.GetAssayReleaseStatus(assayTO.Id, assayTO.ExperimentName);
                    if (releaseStatus == AssayReleaseStatus.Completed)
                    {
                        completedReleasedAssays.Add(assayTO);
                    }
                }
            }

            return completedReleasedAssays;
        }

        private void OnOpenFullScreenViewModel(OpenFullScreenViewModelArguments args)
        {
            OpenFullScreenViewModel(args.ViewModel);
        }

        private void OnCloseFullScreenViewModel(CloseFullScreenViewModelArguments args)
        {
            CloseFullScreenViewModel();
        }

        private void OnAssayViewClosedEvent(AssayViewClosedEventArguments arg)
        {
            // The filter view is rebuilt over the same filter object, so the criteria entered
            // before the selector opened are shown again.
            this.ShowAssayFilter();

            // A valid filter is republished so results reload; otherwise a result event with an
            // empty assay list and a new service handle is published so no stale results remain.
            if (this.assayFilterTO.IsValid())
            {
                this.eventAggregator.GetEvent<AssayFilterUpdatedEvent>()
                                    .Publish(new AssayFilterUpdatedEventArguments(this.assayFilterTO, Environment));
            }
            else
            {
                this.eventAggregator.GetEvent<AssayFilterResultEvent>()
                    .Publish(new AssayFilterResultEventArguments(null, false, new Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle(), false, false, new List<AssayTO>(), Environment));
            }
        }
        #endregion

        #region Subscription management

        /// <summary>
        /// Every subscription is delivered on the UI thread, holds the subscriber weakly
        /// (keepSubscriberReferenceAlive is false) and passes only events whose Environment matches
        /// this instance, so screens for other environments sharing the aggregator do not react.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            eventAggregator.GetEvent<AssayViewRequestedEvent>()
                .Subscribe(OnAssayViewRequestedEvent,
                           ThreadOption.UIThread,
                           false,
                           args => args.Environment == Environment);

            eventAggregator.GetEvent<AssayViewClosedEvent>()
                .Subscribe(OnAssayViewClosedEvent,
                           ThreadOption.UIThread,
                           false,
                           args => args.Environment == Environment);

            eventAggregator.GetEvent<OpenFullScreenViewModelEvent>()
                           .Subscribe(OnOpenFullScreenViewModel,
                                      ThreadOption.UIThread,
                                      false,
                                      args => args.Environment == Environment);

            eventAggregator.GetEvent<CloseFullScreenViewModelEvent>()
                           .Subscribe(OnCloseFullScreenViewModel,
                                      ThreadOption.UIThread,
                                      false,
                                      args => args.Environment == Environment);

            eventAggregator.GetEvent<Ident.ResultExplorer.InternalEvents.RequestResetAssayFilterEvent>()
                .Subscribe(this.OnRequestResetAssayFilterEvent,
                           ThreadOption.UIThread,
                           false,
                           args => args.Environment == Environment);
        }

        /// <summary>
        /// Restores the filter defaults in the shared filter object only; it does not rebuild or
        /// reactivate the filter view.
        /// </summary>
        private void OnRequestResetAssayFilterEvent(Ident.ResultExplorer.InternalEvents.RequestResetAssayFilterEventArguments requestResetAssayFilterEventArgs)
        {
            this.InitializeFilterDefaultValues();
        }

        /// <summary>
        /// Must mirror SubscribeEvents; a subscription added there without a matching removal here
        /// keeps handling events after release until the weak reference is collected.
        /// </summary>
        protected virtual void UnsubscribeEvents()
        {
            eventAggregator.GetEvent<AssayViewRequestedEvent>()
                .Unsubscribe(OnAssayViewRequestedEvent);

            eventAggregator.GetEvent<AssayViewClosedEvent>()
                .Unsubscribe(OnAssayViewClosedEvent);

            eventAggregator.GetEvent<OpenFullScreenViewModelEvent>()
                           .Unsubscribe(OnOpenFullScreenViewModel);

            eventAggregator.GetEvent<CloseFullScreenViewModelEvent>()
                           .Unsubscribe(OnCloseFullScreenViewModel);

            eventAggregator.GetEvent<Ident.ResultExplorer.InternalEvents.RequestResetAssayFilterEvent>()
                .Unsubscribe(this.OnRequestResetAssayFilterEvent);
        }
        #endregion

        #region FullScreen Handling
        /// <summary>
        /// Any existing full-screen view is closed first, so at most one is tracked; one that
        /// refuses release is replaced here anyway.
        /// </summary>
        private void OpenFullScreenViewModel(IViewModel viewModel)
        {
            CloseFullScreenViewModel();

            fullScreenViewModel = viewModel;
            fullScreenViewModel.Prepare(ScopedRegionManager, FullScreenRegionName);
            fullScreenViewModel.Activate();
        }

        private void CloseFullScreenViewModel()
        {
            // A null field means nothing is open, so repeated close requests are harmless.
            if (fullScreenViewModel is null)
            {
                return;
            }

            if (fullScreenViewModel.CanDeactivate)
            {
                fullScreenViewModel.Deactivate();
            }

            if (fullScreenViewModel.CanRelease)
            {
                fullScreenViewModel.Release();
                // The field is cleared only when release succeeds; a view that refuses release
                // stays tracked and can be reactivated by OnActivate.
                fullScreenViewModel = null;
            }
        }
        #endregion

        #region ViewModel Handling

        private void TryDeactivateViewModel(IViewModel viewModel)
        {
            if ((viewModel != null) && viewModel.CanDeactivate)
            {
                viewModel.Deactivate();
            }
        }

        /// <summary>
        /// Returns true only when a non-null view allowed release, so callers clear their reference
        /// only in that case.
        /// </summary>
        private bool TryReleaseViewModel(IViewModel viewModel)
        {
            bool released = false;
            if ((viewModel != null) && viewModel.CanRelease)
            {
                viewModel.Release();
                released = true;
            }
            return released;
        }

        /// <summary>
        /// Each view gets its own CanDeactivate check, so one refusing view does not stop the
        /// others from being deactivated.
        /// </summary>
        private void TryDeactivateAllViewModels()
        {
            this.TryDeactivateViewModel(this.filterAndResultViewModel);
            this.TryDeactivateViewModel(this.assaySelectorViewModel);
            this.TryDeactivateViewModel(this.fullScreenViewModel);
        }

        private void TryReleaseAllViewModels()
        {
            this.TryReleaseViewModel(this.filterAndResultViewModel);
            this.TryReleaseViewModel(this.assaySelectorViewModel);
            this.TryReleaseViewModel(this.fullScreenViewModel);

            // The fields are cleared whether or not each release succeeded, so this instance drops
            // every child reference after release.
            this.filterAndResultViewModel = null;
            this.assaySelectorViewModel = null;
            this.fullScreenViewModel = null;
        }

        private void ReleaseCurrentViewModel()
        {
            // When release is refused, currentViewModel stays set and is replaced by the caller's
            // next assignment.
            if (this.TryReleaseViewModel(this.currentViewModel))
            {
                this.currentViewModel = null;
            }
        }
        #endregion

        #region View Presentation

        private void ShowAssayFilter()
        {
            // Deactivation comes before release so the current view leaves the main region before
            // a new view is prepared into it.
            this.TryDeactivateViewModel(currentViewModel);
            this.ReleaseCurrentViewModel();

            this.filterAndResultViewModel = this.Container.Resolve<IFilterAndResultViewModel>();
            this.filterAndResultViewModel.Initialize(Environment, this.Permissions, this.assayFilterTO);
            // Resolves, initializes, prepares into the main region and then activates;
            // initialization comes before Prepare so the view has the environment, permissions and
            // filter when it is set up.
            this.filterAndResultViewModel.Prepare(ScopedRegionManager, MainRegionName, true);
            this.filterAndResultViewModel.Activate();

            currentViewModel = filterAndResultViewModel;
        }

        private void ShowAssaysDialog(IEnumerable<AssayTO> assayList)
        {
            // The current view is deactivated before release here, as in ShowAssayFilter.
            this.TryDeactivateViewModel(currentViewModel);
            this.ReleaseCurrentViewModel();

            // The selector is built in the same resolve, initialize, prepare and activate order as
            // the filter view.
            this.assaySelectorViewModel = this.Container.Resolve<IAssaySelectorViewModel>();
            this.assaySelectorViewModel.Initialize(assayList, Environment);
            this.assaySelectorViewModel.Prepare(ScopedRegionManager, MainRegionName, true);
            this.assaySelectorViewModel.Activate();

            // If the selector did not become active, currentViewModel is not pointed at it; after
            // a successful release it stays null, so the next activation shows the filter again.
            if (this.assaySelectorViewModel.IsActive)
            {
                currentViewModel = assaySelectorViewModel;
            }
        }
        #endregion
        #region Filter Initialization

        /// <summary>
        /// Sets every filter field to its default; also used by the reset event, so it must not
        /// replace the filter object that views already hold.
        /// </summary>
        private void InitializeFilterDefaultValues()
        {
            DateTime today = DateTime.Today;

            // Adding 23:59:59 to today's local midnight makes the range include all of today.
            this.assayFilterTO.DateTo = today + new TimeSpan(23, 59, 59);

            // AddMonths clamps to the last valid day, so starting from the 31st of a month after a
            // 30-day month gives the 30th of that earlier month.
            this.assayFilterTO.DateFrom = today.AddMonths(-1);
            // Both bounds are converted from local time to UTC; in a zone two hours ahead of UTC,
            // local midnight becomes 22:00 UTC of the previous day.
            this.assayFilterTO.DateFrom = this.assayFilterTO.DateFrom.Value.ToUniversalTime();
            this.assayFilterTO.DateTo = this.assayFilterTO.DateTo.Value.ToUniversalTime();

            this.assayFilterTO.IsAdvancedFilterOptionsSelected = false;
            this.assayFilterTO.IsFilterAssaysSelected = false;

            // Existing assay entries are kept and only deselected; a null list is left as null.
            if (this.assayFilterTO.AssayInformation != null)
            {
                foreach (AssaySelectedInfo assaySelectedInfoTO in this.assayFilterTO.AssayInformation)
                {
                    assaySelectedInfoTO.IsSelected = false;
                }
            }

            // All four outcome categories start selected, so by default no assay is excluded by
            // outcome.
            this.assayFilterTO.IsPendingAssaysSelected = true;
            this.assayFilterTO.IsSuccessfulAssaysSelected = true;
            this.assayFilterTO.IsFailedAssaysSelected = true;
            this.assayFilterTO.IsImportedAssaysSelected = true;

            // Each specific-value filter is switched off and its value emptied, so a later toggle
            // does not reuse an old entry.
            this.assayFilterTO.IsSpecificOperatorSelected = false;
            this.assayFilterTO.OperatorID = string.Empty;

            this.assayFilterTO.IsSpecificCyclerSelected = false;
            this.assayFilterTO.CyclerSerialNumber = string.Empty;

            this.assayFilterTO.IsSpecificExperimentSelected = false;
            this.assayFilterTO.ExperimentName = string.Empty;

            this.assayFilterTO.IsSpecificSampleIdsSelected = false;
            this.assayFilterTO.SampleIds = string.Empty;

            this.SetFilterReleaseStatusDefaultValues();
        }

        /// <summary>
        /// Clears and refills the existing list rather than replacing it, so anything holding that
        /// list sees the new default statuses.
        /// </summary>
        private void SetFilterReleaseStatusDefaultValues()
        {
            this.assayFilterTO.ReleaseStatuses.Clear();
            this.assayFilterTO.ReleaseStatuses.AddRange(this.GetFilterDefaultReleaseStatuses());
        }
        #endregion
    }
}
