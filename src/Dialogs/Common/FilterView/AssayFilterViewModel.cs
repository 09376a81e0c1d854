/*
 * Backs an assay filter dialog that works in an Approval or an Archive environment. Initialize
 * must run before OnPrepare and before the view loads, because the environment and the
 * AssayFilterTO are read everywhere; reading Environment.Value while it is null throws. OnPrepare
 * fills the operator list and the assay names and subscribes to filter results for this
 * environment. Edits to the filter or to its assay items run validation, which fills Messages and
 * enables or disables Apply. The release-status checkbox properties are kept in step with
 * FilterTO.ReleaseStatuses in both directions, and four assay-state flags are saved and later
 * restored across deactivation and view load.
 */
namespace Ident.ResultExplorer.Dialogs.Common.FilterView
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Unity;
    using Ident.ObjectModel.DataTypes;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.Dialogs.Common;
    using Ident.ResultExplorer.InternalEvents;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.Services;
    using Ident.ResultExplorer.TransferObjects;
    using Ralsatra.GalteLin.Services;
    using Ralsatra.GalteLin.Model;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.Theme.Utility;

    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "DV: The IDisposable interface is implemented in the base class.")]
    public class AssayFilterViewModel : ViewModelBase, IAssayFilterViewModel
    {
        #region Constructors

        /// <summary>
        /// The base class gets the container, which later resolves the user, activation-status and
        /// system-constants services. The commands are created here so they exist before any
        /// binding reads them.
        /// </summary>
        public AssayFilterViewModel(IUnityContainer container, IEventAggregator eventAggregator) : base(container)
        {
            this.operatorList = new RalsatraObservableList<Tuple<string, string>>();
            this.messages = new RalsatraObservableList<MessageItem>();
            // Both combined options start true; ConvertFilterReleaseStatusToProperties overwrites
            // them from the filter's statuses once a filter is assigned.
            this.isUnreleasedAndPartiallyReleasedSelected = true;
            this.isReleasedAndPartiallyReleasedSelected = true;
            this.CreateLocalCommands();

            this.eventAggregator = eventAggregator;

            this.DisplayName = ResultExplorer.Resources.Strings.AssayFilterDisplayName;
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Needs Initialize to have run, since RefreshProfileNames reads Environment.Value and
        /// FilterTO. The subscription delivers on the UI thread, holds the handler weakly (the
        /// false argument), and only accepts events whose Environment equals this view model's.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.RefreshOperatorList();
            this.RefreshProfileNames();

            this.eventAggregator.GetEvent<AssayFilterResultEvent>().Subscribe(this.OnAssayFilterResultArrived, ThreadOption.UIThread, false, args => args.Environment == this.Environment.Value);
        }

        /// <summary>
        /// Detaches every handler this view model placed on the assay items, the filter, its
        /// ReleaseStatuses collection and the result event, so the filter stops calling back into a
        /// released view model.
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();

            this.UnsubscribeAssayInfoPropertyChanged();
            this.UnsubscribeFilterPropertyChanged();
            this.eventAggregator.GetEvent<AssayFilterResultEvent>().Unsubscribe(this.OnAssayFilterResultArrived);
        }

        /// <summary>
        /// First writes the checkbox choices into FilterTO.ReleaseStatuses, then snapshots the four
        /// assay-state flags so OnViewLoaded can put them back.
        /// </summary>
        protected override void OnDeactivate()
        {
            this.SetReleaseStatusForFilter();
            this.SaveAssayStateFilterOptions();
            base.OnDeactivate();
        }

        /// <summary>
        /// Rebuilds the checkbox properties from the filter's current statuses, then writes back
        /// the assay-state flags snapshotted at the last deactivation or filter assignment.
        /// </summary>
        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();
            this.ConvertFilterReleaseStatusToProperties();
            this.RestoreAssayStateFilterOptions();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Archive-only single option; like the other checkbox properties, the setter raises a
        /// change only when the value actually differs.
        /// </summary>
        public bool IsReleasedAssaysSelected
        {
            get
            {
                return this.isReleasedAssaysSelected;
            }
            set
            {
                if (this.isReleasedAssaysSelected != value)
                {
                    this.isReleasedAssaysSelected = value;
                    OnPropertyChanged("IsReleasedAssaysSelected");
                }
            }
        }

        public bool IsUnreleasedAssaysSelected
        {
            get
            {
                return this.isUnreleasedAssaysSelected;
            }
            set
            {
                if (this.isUnreleasedAssaysSelected != value)
                {
                    this.isUnreleasedAssaysSelected = value;
                    OnPropertyChanged("IsUnreleasedAssaysSelected");
                }
            }
        }

        public bool IsPartiallyReleasedAssaysSelected
        {
            get
            {
                return this.isPartiallyReleasedAssaysSelected;
            }
            set
            {
                if (this.isPartiallyReleasedAssaysSelected != value)
                {
                    this.isPartiallyReleasedAssaysSelected = value;
                    OnPropertyChanged("IsPartiallyReleasedAssaysSelected");
                }
            }
        }

        /// <summary>
        /// Approval combined option; when ConvertFilterReleaseStatusToProperties sets it true, the
        /// two single approval options are cleared.
        /// </summary>
        public bool IsUnreleasedAndPartiallyReleasedSelected
        {
            get
            {
                return this.isUnreleasedAndPartiallyReleasedSelected;
            }
            set
            {
                if (this.isUnreleasedAndPartiallyReleasedSelected != value)
                {
                    this.isUnreleasedAndPartiallyReleasedSelected = value;
                    OnPropertyChanged("IsUnreleasedAndPartiallyReleasedSelected");
                }
            }
        }

        /// <summary>
        /// Archive combined option; takes precedence over the single archive options in
        /// SetReleaseStatusForFilter.
        /// </summary>
        public bool IsReleasedAndPartiallyReleasedSelected
        {
            get
            {
                return this.isReleasedAndPartiallyReleasedSelected;
            }
            set
            {
                if (this.isReleasedAndPartiallyReleasedSelected != value)
                {
                    this.isReleasedAndPartiallyReleasedSelected = value;
                    OnPropertyChanged("IsReleasedAndPartiallyReleasedSelected");
                }
            }
        }

        /// <summary>
        /// The setter moves the change handlers from the old filter to the new one, then derives
        /// the checkbox properties from the new filter's ReleaseStatuses and snapshots its
        /// assay-state flags. Those steps read the environment, so Environment must be set before
        /// this setter runs.
        /// </summary>
        public AssayFilterTO FilterTO
        {
            get
            {
                return this.filterTO;
            }
            private set
            {
                if (value != this.filterTO)
                {
                    if (this.filterTO != null)
                    {
                        this.UnsubscribeFilterPropertyChanged();
                    }

                    this.filterTO = value;

                    this.SubscribeFilterPropertyChanged();
                    this.OnPropertyChanged("FilterTO");
                    this.ConvertFilterReleaseStatusToProperties();
                    this.SaveAssayStateFilterOptions();
                }
            }
        }

        /// <summary>
        /// Throws if Environment is still null. For any environment other than Archive and
        /// Approval, both this and IsApprovalEnvironment are false, and the release-status mapping
        /// does nothing.
        /// </summary>
        public bool IsArchiveEnvironment
        {
            get
            {
                return this.Environment.Value == Ident.Infrastructure.Environments.Environmental.Archive;
            }
        }

        public bool IsApprovalEnvironment
        {
            get
            {
                return this.Environment.Value == Ident.Infrastructure.Environments.Environmental.Approval;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Publishes the filter; enabled only while there are no messages and no result is pending.
        /// </summary>
        public RalsatraCommand ApplyFilterCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Requests a reset for this environment; always enabled.
        /// </summary>
        public RalsatraCommand ResetFilterCommand
        {
            get;
            private set;
        }

        #endregion

        #region IAssayFilterViewModel Members

        /// <summary>
        /// Each entry pairs a user name (Item1) with a display name built from first and last name
        /// (Item2).
        /// </summary>
        public RalsatraObservableList<Tuple<string, string>> OperatorList
        {
            get { return this.operatorList; }
        }

        /// <summary>
        /// Current validation errors and warnings; any entry here disables Apply.
        /// </summary>
        public IRalsatraObservableList<MessageItem> Messages
        {
            get { return this.messages; }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Stays null until Initialize; the OnPrepare event filter and the environment checks all
        /// read its Value.
        /// </summary>
        private Nullable<Environmental> Environment
        {
            get
            {
                return this.environment;
            }

            set
            {
                this.environment = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the environment first because the FilterTO setter reads the environment to map
        /// release statuses.
        /// </summary>
        public void Initialize(Environmental environment, AssayFilterTO filter)
        {
            this.Environment = environment;
            this.FilterTO = filter;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The display name is trimmed, so a user with first name "A" and an empty last name gets
        /// "A", not "A ".
        /// </summary>
        private void RefreshOperatorList()
        {
            this.operatorList.Clear();
            foreach (UserInfo user in this.Container.Resolve<IUserManagementService>().AllUsers)
            {
                this.operatorList.Add(new Tuple<string, string>(user.UserName, string.Concat(user.FirstName, " ", user.LastName).Trim()));
            }
        }

        /// <summary>
        /// Archive has no assay list to refresh. Otherwise AssayInformation is rebuilt from the
        /// service's profile names for the filter's application mode, and selections are kept by
        /// name. Example: selected {X, Y}, service returns {Y, Z}: Y stays selected, Z is
        /// unselected, X is dropped. Handlers are taken off the old items before the clear and put
        /// on the new ones after.
        /// </summary>
        private void RefreshProfileNames()
        {
            if (this.Environment.Value == Environmental.Archive)
            {
                return;
            }

            this.UnsubscribeAssayInfoPropertyChanged();
            var activationStatusService = this.Container.Resolve<IActivationStatusService>();
            var assayProfileNames = activationStatusService.GetAllAssayProfileNames(this.FilterTO.ApplicationMode);

            var selectedNames = this.FilterTO.AssayInformation.Where(item => item.IsSelected).Select(item => item.AssayName).ToList();
            this.FilterTO.AssayInformation.Clear();
            this.FilterTO.AssayInformation.AddRange(assayProfileNames.Select(item => new AssaySelectedInfo { AssayName = item, IsSelected = selectedNames.Contains(item) }));

            this.SubscribeAssayInfoPropertyChanged();
        }

        /// <summary>
        /// Any property change on an assay item goes to FilterTO_PropertyChanged, so ticking an
        /// assay re-runs validation.
        /// </summary>
        private void SubscribeAssayInfoPropertyChanged()
        {
            foreach (AssaySelectedInfo assayInfo in this.FilterTO.AssayInformation)
            {
                assayInfo.PropertyChanged += this.FilterTO_PropertyChanged;
            }
        }

        private void UnsubscribeAssayInfoPropertyChanged()
        {
            foreach (AssaySelectedInfo assayInfo in this.FilterTO.AssayInformation)
            {
                assayInfo.PropertyChanged -= this.FilterTO_PropertyChanged;
            }
        }

        /// <summary>
        /// This method is called when the ApplyFilterCommand is executed.
        /// It publishes an AssayFilterUpdatedEvent with the filter and environment information
        /// </summary>
        /// <param name="obj">The command parameter, ignored by this method</param>
        private void OnApplyFilterCommand(EmptyCommandArgument obj)
        {
            // Writes the checkbox state into ReleaseStatuses before publishing, so subscribers see
            // the current selection.
            this.SetReleaseStatusForFilter();
            // Archive has no pending assays, so that flag is forced off before publishing.
            this.SetAssayStatusForFilter();

            AssayFilterUpdatedEventArguments eventArgs = new AssayFilterUpdatedEventArguments(this.filterTO, this.Environment.Value);
            this.eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Publish(eventArgs);

            // Apply stays disabled until an AssayFilterResultEvent for this environment clears
            // this flag in OnAssayFilterResultArrived.
            this.isValidationResultPending = true;
            this.ReevaluateCommandsCanExecute();
        }

        private void SetAssayStatusForFilter()
        {
            if (this.IsArchiveEnvironment)
            {
                this.filterTO.IsPendingAssaysSelected = false;
            }
        }

        /// <summary>
        /// The collection handler is detached while the list is rebuilt. Otherwise the Clear would
        /// run ConvertFilterReleaseStatusToProperties on an empty list and set every checkbox false
        /// before they are read below.
        /// </summary>
        private void SetReleaseStatusForFilter()
        {
            this.UnsubscribeFilterReleaseStatusesChanged();

            this.filterTO.ReleaseStatuses.Clear();

            // In each environment the combined option wins, then the single options in the order
            // shown; only one branch adds statuses. If nothing is selected, ReleaseStatuses stays
            // empty.
            if (this.IsApprovalEnvironment)
            {
                if (this.IsUnreleasedAndPartiallyReleasedSelected)
                {
                    // Unreleased maps to both Unreleased and UnreleasedWithPartiallyReleased, so
                    // the combined approval choice adds three statuses.
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.Unreleased);
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.UnreleasedWithPartiallyReleased);
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.PartiallyReleased);
                }
                else if (this.IsUnreleasedAssaysSelected)
                {
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.Unreleased);
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.UnreleasedWithPartiallyReleased);
                }
                else if (this.IsPartiallyReleasedAssaysSelected)
                {
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.PartiallyReleased);
                }
            }
            else if (this.IsArchiveEnvironment)
            {
                if (this.IsReleasedAndPartiallyReleasedSelected)
                {
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.Released);
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.PartiallyReleased);
                }
                else if (this.IsReleasedAssaysSelected)
                {
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.Released);
                }
                else if (this.IsPartiallyReleasedAssaysSelected)
                {
                    this.AddReleaseStatusToFilter(AssayReleaseStatus.PartiallyReleased);
                }
            }

            this.SubscribeFilterReleaseStatusesChanged();
        }

        /// <summary>
        /// Both conditions must hold: validation produced no messages, and no published filter is
        /// still waiting for its result.
        /// </summary>
        private bool ApplyFilterCommandCanExecute(EmptyCommandArgument obj)
        {
            return this.messages.Count == 0 && !this.isValidationResultPending;
        }

        /// <summary>
        /// Publishes a reset request for this environment and clears the messages. Apply becomes
        /// enabled again only if no result is pending, because the pending flag is not changed
        /// here.
        /// </summary>
        private void OnResetFilterCommand(EmptyCommandArgument obj)
        {
            RequestResetAssayFilterEventArguments requestResetAssayFilterEventArgs = new RequestResetAssayFilterEventArguments(this.Environment.Value);
            this.eventAggregator.GetEvent<RequestResetAssayFilterEvent>().Publish(requestResetAssayFilterEventArgs);

            this.messages.Clear();
            this.ReevaluateCommandsCanExecute();
        }

        private bool ResetFilterCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// Shared handler for filter property changes and for changes on each assay item.
        /// </summary>
        private void FilterTO_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.ValidateFilter();
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// The old external result is cleared and IsSelectedAssayStatusValid is reset while the
        /// handlers are detached, so these writes don't re-enter FilterTO_PropertyChanged and start
        /// validation again.
        /// </summary>
        private void ValidateFilter()
        {
            ValidationResults filterValidationResults = new ValidationResults();

            this.UnsubscribeFilterPropertyChanged();
            this.FilterTO.SetExternalValidationResult(this, null);
            this.FilterTO.IsSelectedAssayStatusValid = true;
            this.SubscribeFilterPropertyChanged();

            this.CheckValidation(filterValidationResults);
            this.PopulateErrorAndWarning(filterValidationResults);
        }

        /// <summary>
        /// Reflects release-status changes made elsewhere on the filter back into the checkbox
        /// properties.
        /// </summary>
        private void ReleaseStatuses_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.ConvertFilterReleaseStatusToProperties();
        }

        /// <summary>
        /// Approval example: statuses {Unreleased, PartiallyReleased} give combined true and both
        /// single options false; {PartiallyReleased} alone gives combined false, partially released
        /// true, unreleased false. Archive example: {Released} gives released true and combined
        /// false. An empty list sets every option of the current environment false, and other
        /// environments are left unchanged.
        /// </summary>
        private void ConvertFilterReleaseStatusToProperties()
        {
            bool isFilterContainsPartialReleaseStatus = this.IsFilterContainsStatus(AssayReleaseStatus.PartiallyReleased);

            if (this.IsApprovalEnvironment)
            {
                // Either unreleased variant counts, matching SetReleaseStatusForFilter, which adds
                // both for the unreleased choice.
                bool isFilterContainsApprovalReleaseStatus = this.IsFilterContainsStatus(AssayReleaseStatus.UnreleasedWithPartiallyReleased)
                                                          || this.IsFilterContainsStatus(AssayReleaseStatus.Unreleased);

                this.IsUnreleasedAndPartiallyReleasedSelected = isFilterContainsPartialReleaseStatus && isFilterContainsApprovalReleaseStatus;

                if (this.IsUnreleasedAndPartiallyReleasedSelected)
                {
                    this.IsPartiallyReleasedAssaysSelected = false;
                    this.IsUnreleasedAssaysSelected = false;
                }
                else
                {
                    this.IsPartiallyReleasedAssaysSelected = isFilterContainsPartialReleaseStatus;
                    this.IsUnreleasedAssaysSelected = isFilterContainsApprovalReleaseStatus;
                }
            }
            else if (this.IsArchiveEnvironment)
            {
                bool isFilterContainsArchiveReleaseStatus = this.IsFilterContainsStatus(AssayReleaseStatus.Released);

                this.IsReleasedAndPartiallyReleasedSelected = isFilterContainsArchiveReleaseStatus && isFilterContainsPartialReleaseStatus;

                if (this.IsReleasedAndPartiallyReleasedSelected)
                {
                    this.IsReleasedAssaysSelected = false;
                    this.IsPartiallyReleasedAssaysSelected = false;
                }
                else
                {
                    this.IsReleasedAssaysSelected = isFilterContainsArchiveReleaseStatus;
                    this.IsPartiallyReleasedAssaysSelected = isFilterContainsPartialReleaseStatus;
                }
            }
        }

        /// <summary>
        /// Replaces the message list wholesale with items converted from the validation results.
        /// </summary>
        private void PopulateErrorAndWarning(ValidationResults filterValidationResults)
        {
            this.messages.Clear();
            this.messages.AddRange(ValidationResultConverter.ConvertToMessageItems(filterValidationResults));
        }

        /// <summary>
        /// This method is called when the AssayFilterResultEvent is raised.
        /// It validates the filter values and notify the filter control if there is any error/warning
        /// </summary>
        /// <param name="args">The arguments of the event (including the filter)</param>
        private void OnAssayFilterResultArrived(AssayFilterResultEventArguments args)
        {
            // The pending flag is cleared before validating, so Apply is enabled again only if the
            // current filter also validates without messages.
            this.isValidationResultPending = false;
            this.ValidateFilter();
            this.ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// The filter's PropertyChanged handler and the ReleaseStatuses handler are always attached
        /// and detached together through this pair of methods.
        /// </summary>
        private void SubscribeFilterPropertyChanged()
        {
            this.FilterTO.PropertyChanged += this.FilterTO_PropertyChanged;
            this.SubscribeFilterReleaseStatusesChanged();
        }

        private void SubscribeFilterReleaseStatusesChanged()
        {
            this.FilterTO.ReleaseStatuses.CollectionChanged += this.ReleaseStatuses_CollectionChanged;
        }

        private void UnsubscribeFilterReleaseStatusesChanged()
        {
            this.FilterTO.ReleaseStatuses.CollectionChanged -= this.ReleaseStatuses_CollectionChanged;
        }

        private void UnsubscribeFilterPropertyChanged()
        {
            this.FilterTO.PropertyChanged -= this.FilterTO_PropertyChanged;
            this.UnsubscribeFilterReleaseStatusesChanged();
        }

        /// <summary>
        /// Skips statuses already present, so the list holds no duplicates.
        /// </summary>
        private void AddReleaseStatusToFilter(AssayReleaseStatus releaseStatus)
        {
            if (!this.IsFilterContainsStatus(releaseStatus))
            {
                this.filterTO.ReleaseStatuses.Add(releaseStatus);
            }
        }

        private bool IsFilterContainsStatus(AssayReleaseStatus releaseStatus)
        {
            return this.filterTO.ReleaseStatuses.Contains(releaseStatus);
        }

        /// <summary>
        /// Collects every check into one result set; the order of these calls sets the order of the
        /// messages. The set is attached to the filter with handlers detached, and null is passed
        /// when there are no results, so the filter then holds no external errors.
        /// </summary>
        private void CheckValidation(ValidationResults filterValidationResults)
        {
            ISystemConstantsService systemConstantsService = this.Container.Resolve<ISystemConstantsService>();

            this.ValidateDate(filterValidationResults, systemConstantsService);
            this.ValidateAssaylist(filterValidationResults);
            this.ValidateSelectedAssayStatuses(filterValidationResults);
            this.ValidateExperimentName(filterValidationResults, systemConstantsService);
            this.ValidateSampleIds(filterValidationResults, systemConstantsService);
            this.ValidateOperator(filterValidationResults);
            this.ValidateCycler(filterValidationResults, systemConstantsService);

            this.UnsubscribeFilterPropertyChanged();
            this.FilterTO.SetExternalValidationResult(this, filterValidationResults.Count == 0 ? null : filterValidationResults);
            this.SubscribeFilterPropertyChanged();
        }

        /// <summary>
        /// Checked only when advanced options and a specific cycler are selected. Blank or
        /// whitespace gives the empty error; otherwise the trimmed length is compared with the
        /// maximum, so with a maximum of 10 the value " ABC " counts as 3 characters and passes.
        /// </summary>
        private void ValidateCycler(ValidationResults filterValidationResults, ISystemConstantsService systemConstantsService)
        {
            if (!this.filterTO.IsAdvancedFilterOptionsSelected || !this.filterTO.IsSpecificCyclerSelected)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(FilterTO.CyclerSerialNumber))
            {
                ValidationResult asmCyclerSerialNumberEmptyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_CyclerSerialNumberEmpty), null, "CyclerSerialNumber", null, null);
                filterValidationResults.AddResult(asmCyclerSerialNumberEmptyResult);
            }
            else if (this.FilterTO.CyclerSerialNumber.Trim().Length > systemConstantsService.MaxCyclerSerialNumberLength)
            {
                ValidationResult asmCyclerSerialNumberTooLongResult = new ValidationResult(
                    new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_CyclerSerialNumberTooLong, systemConstantsService.MaxCyclerSerialNumberLength),
                    null,
                    "CyclerSerialNumber",
                    null,
                    null);

                filterValidationResults.AddResult(asmCyclerSerialNumberTooLongResult);
            }
        }

        /// <summary>
        /// Only emptiness is checked for the operator; there is no length rule.
        /// </summary>
        private void ValidateOperator(ValidationResults filterValidationResults)
        {
            if (this.FilterTO.IsAdvancedFilterOptionsSelected && this.FilterTO.IsSpecificOperatorSelected && String.IsNullOrWhiteSpace(this.FilterTO.OperatorID))
            {
                ValidationResult operatorIdEmptyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_OperatorEmpty), null, "OperatorId", null, null);
                filterValidationResults.AddResult(operatorIdEmptyResult);
            }
        }

        /// <summary>
        /// Checked only when advanced options and specific sample IDs are selected. A blank field
        /// gives a single empty error and returns early.
        /// </summary>
        private void ValidateSampleIds(ValidationResults filterValidationResults, ISystemConstantsService systemConstantsService)
        {
            if (!this.filterTO.IsAdvancedFilterOptionsSelected || !this.filterTO.IsSpecificSampleIdsSelected)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(this.FilterTO.SampleIds))
            {
                ValidationResult sampleIdEmptyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_SampleIDEmpty), null, "SampleIds", null, null);
                filterValidationResults.AddResult(sampleIdEmptyResult);
                return;
            }

            // Splitting on the platform newline with StringSplitOptions.None keeps empty entries.
            // On Windows, "A\r\nB\r\n" gives "A", "B" and "" (three entries), and all three count
            // toward the maximum number of samples.
            string[] sampleIds = this.FilterTO.SampleIds.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

            foreach (string sampleId in sampleIds)
            {
                // Each over-long entry adds its own result, so three long IDs produce three
                // identical messages.
                if (sampleId.Trim().Length > systemConstantsService.MaxSampleIdLength)
                {
                    ValidationResult asmSampleIDTooLongResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_SampleIdTooLong, systemConstantsService.MaxSampleIdLength), null, "SampleIds", null, null);
                    filterValidationResults.AddResult(asmSampleIDTooLongResult);
                }
            }

            if (sampleIds.Length > systemConstantsService.MaxNumberOfSamplesForFilter)
            {
                ValidationResult asmTooManySampleIDsResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_TooManySampleIds, systemConstantsService.MaxNumberOfSamplesForFilter), null, "SampleIds", null, null);
                filterValidationResults.AddResult(asmTooManySampleIDsResult);
            }
        }

        /// <summary>
        /// Same pattern as the cycler check: empty error first, otherwise a check of the trimmed
        /// length against the maximum.
        /// </summary>
        private void ValidateExperimentName(ValidationResults filterValidationResults, ISystemConstantsService systemConstantsService)
        {
            if (!this.filterTO.IsAdvancedFilterOptionsSelected || !this.filterTO.IsSpecificExperimentSelected)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(this.FilterTO.ExperimentName))
            {
                ValidationResult experimentNameEmptyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_ExperimentNameEmpty), null, "ExperimentName", null, null);
                filterValidationResults.AddResult(experimentNameEmptyResult);
            }
            else if (this.FilterTO.ExperimentName.Trim().Length > systemConstantsService.MaxExperimentNameLength)
            {
                ValidationResult experimentNameTooLongResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_ExperimentNameTooLong, systemConstantsService.MaxExperimentNameLength), null, "ExperimentName", null, null);
                filterValidationResults.AddResult(experimentNameTooLongResult);
            }
        }

        /// <summary>
        /// When assay filtering is on, at least one assay item must be selected.
        /// </summary>
        private void ValidateAssaylist(ValidationResults filterValidationResults)
        {
            if (!this.filterTO.IsAdvancedFilterOptionsSelected || !this.filterTO.IsFilterAssaysSelected)
            {
                return;
            }

            if (this.filterTO.AssayInformation.Where(ai => ai.IsSelected).Count() == 0)
            {
                ValidationResult assayListIsEmptyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_AssaySelectionEmpty), null, "FilterAssays", null, null);
                filterValidationResults.AddResult(assayListIsEmptyResult);
            }
        }

        /// <summary>
        /// With advanced options on, at least one assay state must be chosen: successful, failed or
        /// imported in Archive; successful, failed or pending in Approval. Only one environment
        /// applies, so at most one result is added.
        /// </summary>
        private void ValidateSelectedAssayStatuses(ValidationResults filterValidationResults)
        {
            if (!this.filterTO.IsAdvancedFilterOptionsSelected)
            {
                return;
            }

            if (!this.filterTO.IsSuccessfulAssaysSelected && !this.filterTO.IsFailedAssaysSelected)
            {
                if (this.IsArchiveEnvironment && !this.filterTO.IsImportedAssaysSelected)
                {
                    this.AddAssayStatusValidationResult(filterValidationResults);
                }

                if (this.IsApprovalEnvironment && !this.filterTO.IsPendingAssaysSelected)
                {
                    this.AddAssayStatusValidationResult(filterValidationResults);
                }
            }
        }

        /// <summary>
        /// The checks are independent, so one filter can collect several date errors. For example,
        /// a DateFrom later than DateTo and before the minimum date adds two results under
        /// "DateFrom".
        /// </summary>
        private void ValidateDate(ValidationResults filterValidationResults, ISystemConstantsService systemConstantsService)
        {
            if (this.FilterTO.DateFrom == null)
            {
                ValidationResult nullDateFromResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_StartDateEmpty), null, "DateFrom", null, null);
                filterValidationResults.AddResult(nullDateFromResult);
            }

            if (this.FilterTO.DateTo == null)
            {
                ValidationResult nullDateToResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_EndDateEmpty), null, "DateTo", null, null);
                filterValidationResults.AddResult(nullDateToResult);
            }

            if (this.FilterTO.DateFrom != null && this.FilterTO.DateTo != null && this.FilterTO.DateFrom > this.FilterTO.DateTo)
            {
                ValidationResult dateFromLaterThanDateToResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_StartDateLaterThanEndDate), null, "DateFrom", null, null);
                filterValidationResults.AddResult(dateFromLaterThanDateToResult);
            }

            // The comparison uses MinFilterDate converted to UTC, while the message shows its
            // short date string.
            if (this.FilterTO.DateFrom != null && this.FilterTO.DateFrom < systemConstantsService.MinFilterDate.ToUniversalTime())
            {
                ValidationResult dataFromTooEarlyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_StartDateTooEarly, systemConstantsService.MinFilterDate.ToShortDateString()), null, "DateFrom", null, null);
                filterValidationResults.AddResult(dataFromTooEarlyResult);
            }

            if (this.FilterTO.DateTo != null && this.FilterTO.DateTo < systemConstantsService.MinFilterDate.ToUniversalTime())
            {
                ValidationResult dataToTooEarlyResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_EndDateTooEarly, systemConstantsService.MinFilterDate.ToShortDateString()), null, "DateTo", null, null);
                filterValidationResults.AddResult(dataToTooEarlyResult);
            }
        }

        /// <summary>
        /// Keeps a copy of the four assay-state flags in this view model's fields. The copy is
        /// taken when a filter is assigned and on deactivation.
        /// </summary>
        private void SaveAssayStateFilterOptions()
        {
            this.isPendingAssaysSelected = this.FilterTO.IsPendingAssaysSelected;
            this.isFailedAssaysSelected = this.FilterTO.IsFailedAssaysSelected;
            this.isSuccessfulAssaysSelected = this.FilterTO.IsSuccessfulAssaysSelected;
            this.isImportedAssaysSelected = this.FilterTO.IsImportedAssaysSelected;
        }

        /// <summary>
        /// Writes the copy back through the filter's setters; called on view load.
        /// </summary>
        private void RestoreAssayStateFilterOptions()
        {
            this.FilterTO.IsPendingAssaysSelected = this.isPendingAssaysSelected;
            this.FilterTO.IsFailedAssaysSelected = this.isFailedAssaysSelected;
            this.FilterTO.IsSuccessfulAssaysSelected = this.isSuccessfulAssaysSelected;
            this.FilterTO.IsImportedAssaysSelected = this.isImportedAssaysSelected;
        }

        /// <summary>
        /// Marks the filter's assay-state selection invalid with handlers detached, so the write
        /// doesn't trigger validation again; the result is keyed to "SelectedAssayStatuses".
        /// </summary>
        private void AddAssayStatusValidationResult(ValidationResults filterValidationResults)
        {
            ValidationResult assayStatusSelectionRequiredValidationResult = new ValidationResult(new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterValidation_AssayStatusSelection), null, "SelectedAssayStatuses", null, null);
            this.UnsubscribeFilterPropertyChanged();
            this.FilterTO.IsSelectedAssayStatusValid = false;
            this.SubscribeFilterPropertyChanged();
            filterValidationResults.AddResult(assayStatusSelectionRequiredValidationResult);
        }

        /// <summary>
        /// Each command is bound to its execute handler and its can-execute predicate.
        /// </summary>
        private void CreateLocalCommands()
        {
            this.ApplyFilterCommand = new RalsatraCommand(this, this.OnApplyFilterCommand, this.ApplyFilterCommandCanExecute);
            this.ResetFilterCommand = new RalsatraCommand(this, this.OnResetFilterCommand, this.ResetFilterCommandCanExecute);
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Calls the base first, then makes both commands re-query their can-execute predicates so
        /// bound controls update.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            this.ApplyFilterCommand.RaiseCanExecuteChanged();
            this.ResetFilterCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region Private Variables

        private readonly RalsatraObservableList<Tuple<string, string>> operatorList;
        private readonly IRalsatraObservableList<MessageItem> messages;
        private readonly IEventAggregator eventAggregator;

        private AssayFilterTO filterTO;

        private bool isReleasedAssaysSelected;
        private bool isUnreleasedAssaysSelected;
        private bool isPartiallyReleasedAssaysSelected;
        private bool isUnreleasedAndPartiallyReleasedSelected;
        private bool isReleasedAndPartiallyReleasedSelected;
        /// <summary>
        /// Set by Apply and cleared when the matching result event arrives; while true, Apply is
        /// disabled.
        /// </summary>
        private bool isValidationResultPending;

        private Nullable<Environmental> environment;

        /// <summary>
        /// Copy of the filter's assay-state flags taken by SaveAssayStateFilterOptions and written
        /// back by RestoreAssayStateFilterOptions.
        /// </summary>
        private bool isPendingAssaysSelected;
        private bool isSuccessfulAssaysSelected;
        private bool isFailedAssaysSelected;
        private bool isImportedAssaysSelected;

        #endregion
    }
}
