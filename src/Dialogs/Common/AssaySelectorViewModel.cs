/*
 * Hosts the tabs of one or more assays in either an Approval or an Archive environment, and drives
 * the commands shown around them. Initialize fills the assay list. In Approval it first tries to
 * lock every assay and keeps only the locked ones. In Archive it works out which export types each
 * assay's experiment allows. Selecting an assay creates or reuses a cached per-assay tab view
 * model and activates it. Events from the tabs update flags on the selected assay, and those flags
 * feed each command's CanExecute. Environment must be set by Initialize before OnPrepare,
 * activation or any command evaluation, because IsApproval and IsArchive read its Value.
 * Subscriptions made in OnPrepare are undone in OnRelease, and those made in OnActivate are undone
 * in OnDeactivate. Support package and export work runs through async services whose completion
 * events are subscribed just before the call and unsubscribed by their own handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Ident.Controls.EnumComboboxControl;
using Ident.Infrastructure;
using Ident.Infrastructure.ApplicationController;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.Events;
using Ident.Infrastructure.Events.ResultExplorer;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Resources;
using Ident.Infrastructure.ResultExplorer.Events;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.Infrastructure.UserInterface;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Experiments;
using Ident.ResultExplorer.Events;
using Ident.ResultExplorer.Events.ExperimentExport;
using Ident.ResultExplorer.Events.SupportPackage;
using Ident.ResultExplorer.Services.ExperimentExport;
using Ident.ResultExplorer.Services.SupportPackage;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Ralsatra.ApplicationFramework.Presentation.Events;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ident.ResultExplorer.Resources;
using MessageKeys = Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using ExperimentExportType = Ident.ObjectModel.DataTypes.ExperimentExportType;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using System.IO;

namespace Ident.ResultExplorer.Dialogs.Common
{
    /// <summary>
    /// The view model for the assay selector.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "XY: The IDisposable interface is implemented in the base class.")]
    public partial class AssaySelectorViewModel : ViewModelBase, IAssaySelectorViewModel
    {
        #region private fields

        #region readonly

        /// <summary>
        /// Supplies and remembers the last-used folders for the support package and experiment
        /// export save dialogs; the stored value is read as the initial folder and overwritten only
        /// after the user confirms a choice.
        /// </summary>
        private readonly IMostRecentlyUsedService _mruService;
        /// <summary>
        /// Display strings bound to the export type selector; PopulateExportTypes rebuilds it from
        /// _exportTypesList whenever the selected assay changes.
        /// </summary>
        private readonly IRalsatraObservableList<string> _exportTypeList;
        /// <summary>
        /// Used only in Approval; TryToAcquireLocksAndFillTheTabs initializes it and attaches
        /// OnLockLost, ReleaseLocksAndFinalizeLockService detaches and disposes it, and save and
        /// release refresh the lock before acting.
        /// </summary>
        private readonly IObjectLockService _objectLockService;
        /// <summary>
        /// Assays whose lock was lost while this view model was not active; they wait here until
        /// OnViewModelStateChanged shows them in one dialog, after which the list is cleared.
        /// </summary>
        private readonly List<AssayTO> _lostLocks;
        /// <summary>
        /// Assays whose lock could not be acquired in Initialize; they never enter _assayList, and
        /// they are listed to the user once and then cleared.
        /// </summary>
        private readonly List<AssayTO> _notAcquiredLocks;
        private readonly List<string> _exportTypes;
        /// <summary>
        /// The assays that currently have a tab; in Approval only those the current user holds a
        /// lock for, since removing an assay from this list is how a tab gets closed.
        /// </summary>
        private readonly RalsatraObservableList<AssayTO> _assayList;
        /// <summary>
        /// Caches tab view models by assay Id, so reselecting an assay reuses its already prepared
        /// view model; every close path removes the entry so a reopened assay is built anew.
        /// </summary>
        private readonly Dictionary<int, ISelectedAssayTabViewModel> _selectedAssayTabViewModelList;
        /// <summary>
        /// Experiment name to a message listing its assays, rebuilt by GetExperimentList for each
        /// export and copied into the export payload; keys stay unique because experiments are
        /// de-duplicated by name before being added.
        /// </summary>
        private readonly Dictionary<string, RalsatraMessage> _exprimentAssayInfomation;
        /// <summary>
        /// Messages for experiments left out of an "All" export because their assays do not allow
        /// the full export; OnExportOfExperimentCompleted reports them together with the failed
        /// experiments.
        /// </summary>
        private readonly List<RalsatraMessage> _notAccessibleExperimentAssayInfomation;

        #endregion

        /// <summary>
        /// The tab view model that is currently active, or null before the first assay is shown;
        /// CloseDialog decides between closing one tab and closing the whole view based on whether
        /// this is null.
        /// </summary>
        private ISelectedAssayTabViewModel _selectedAssayViewModel;
        /// <summary>
        /// Resolved anew on each support package request rather than kept across requests.
        /// </summary>
        private ISupportPackageService _supportPackageService;
        private AssayTO _selectedAssay;
        private bool _isInteractiveAreaEnabled;
        private IViewModel _overlayViewModel;
        /// <summary>
        /// Updated only by CanReportDataChangedEvent for the selected assay; it starts false, so
        /// ReportDataCommand stays disabled until the first such event arrives.
        /// </summary>
        private bool _canReportData;
        /// <summary>
        /// False while not-acquired-lock notices are pending; OnViewModelStateChanged shows them
        /// only while this is false.
        /// </summary>
        private bool _notAcquiredLocksNotified;
        /// <summary>
        /// False while lost-lock notices are pending in _lostLocks; set back to true as soon as
        /// they are shown.
        /// </summary>
        private bool _lostLocksNotified;
        /// <summary>
        /// Resolved again on each activation; shown while a support package or an export runs, and
        /// closed by the matching completion handler.
        /// </summary>
        private IBusyDialogViewModel _busyDialogViewModelHelper;
        /// <summary>
        /// Written by OnExportDataCommandCanExecute with the experiment's exportability;
        /// DisplayTooltip derives from it.
        /// </summary>
        private bool _isCreateSupportPackageEnabled;
        /// <summary>
        /// Holds the last support package result between SaveSupportPackage and the
        /// ValidateSupportPackageSave callback, which receives only the chosen path, and later
        /// supplies the temporary folder and zip paths to delete.
        /// </summary>
        private SupportPackageCompletedArgs _supportPackageCompletedArgs;
        /// <summary>
        /// Translated export types read by index in PopulateExportTypes: entries 0 and 1 are always
        /// used, and entries 2 to 5 only for assays whose VerifyLimitedExport is false, so six
        /// entries are needed in that case.
        /// </summary>
        [NonSerialized]
        private RalsatraObservableList<ValueTranslation<ExperimentExportType>> _exportTypesList;
        #endregion

        #region protected methods

        /// <summary>
        /// If the ViewModelBase is activated.
        /// </summary>
        protected override void OnActivate()
        {
            // The base activation runs first, before the tab and overlay view models are activated
            // on top of it.
            base.OnActivate();

            // Initialize the busy dialog
            _busyDialogViewModelHelper = Container.Resolve<IBusyDialogViewModel>();

            // On first activation no tab is active yet; assigning the first assay through the
            // property setter builds, prepares and activates its tab view model.
            if ((_selectedAssayViewModel == null) && (AssayList.Count > 0))
            {
                SelectedAssay = AssayList[0];
            }

            // Brings back the tab that OnDeactivate deactivated, but only when the child reports
            // that activation is allowed.
            if ((_selectedAssayViewModel != null) && _selectedAssayViewModel.CanActivate)
            {
                _selectedAssayViewModel.Activate();
            }

            // An overlay opened before deactivation is restored together with the tab it covers.
            if ((_overlayViewModel != null) && _overlayViewModel.CanActivate)
            {
                _overlayViewModel.Activate();
            }

            // These three Approval subscriptions exist only while active and are mirrored by the
            // Unsubscribe calls in OnDeactivate, so tab events do not reach a hidden view model.
            if (IsApproval)
            {
                EventAggregator.GetEvent<ReleaseReportFinishedEvent>().Subscribe(OnReleaseReportFinishedEvent);
                EventAggregator.GetEvent<AssayHasBeenEditedEvent>().Subscribe(OnAssayHasBeenEditedEvent);
                EventAggregator.GetEvent<ApprovalAssayValidationChangedEvent>().Subscribe(OnApprovalAssayValidationChangedEvent);
                // This subscription goes through a freshly resolved aggregator and is removed only
                // in OnRelease, not in OnDeactivate; an earlier activation's one is dropped first.
                Container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Unsubscribe(OnPersistenceCheck);
                Container.Resolve<IEventAggregator>().GetEvent<PersistenceCheckEvent>().Subscribe(OnPersistenceCheck);
            }
        }
        /// <summary>
        /// Handling Event On View State Change
        /// If view is not active then no need to show the dialog for lost locks or not acquired lock.
        /// Once Lost Lock or not Acquired Lock Event trigerred after updating _lostLocks or _notAcquiredLocks
        /// these events unsubscribed for ViewModelStateChanged to remove events on view state change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnViewModelStateChanged(object sender, EventArgs args)
        {
            // Only the transition into Normal matters; other state changes leave the handler
            // attached so pending notices wait for it.
            if (State != ViewModelState.Normal) return;
            // The handler detaches itself so pending notices are shown only once; OnLockLost and
            // TryToAcquireLocksAndFillTheTabs attach it again when new notices arise.
            ViewModelStateChanged -= OnViewModelStateChanged;
            // Archive views hold no locks, so there is nothing to report.
            if (!IsApproval)
                return;
            // Shows not-acquired locks only if they were queued and not yet shown. If every lock
            // was refused, NotifyUserAboutNotAcquiredLocks closes the view.
            if (!_notAcquiredLocksNotified)
            {
                NotifyUserAboutNotAcquiredLocks();
            }
            if (!_lostLocksNotified)
            {
                NotifyUserAboutLostLocks();
            }
        }
        /// <summary>
        /// If the ViewModelBase is deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // Reverses OnActivate: the base first, then the active tab, then any overlay, each
            // only when the child allows deactivation.
            base.OnDeactivate();

            if (_selectedAssayViewModel != null && _selectedAssayViewModel.CanDeactivate)
            {
                _selectedAssayViewModel.Deactivate();
            }

            if ((_overlayViewModel != null) && _overlayViewModel.CanDeactivate)
            {
                _overlayViewModel.Deactivate();
            }

            // Removes the same three Approval subscriptions that OnActivate added;
            // PersistenceCheckEvent stays subscribed until OnRelease.
            if (IsApproval)
            {
                EventAggregator.GetEvent<ReleaseReportFinishedEvent>().Unsubscribe(OnReleaseReportFinishedEvent);
                EventAggregator.GetEvent<AssayHasBeenEditedEvent>().Unsubscribe(OnAssayHasBeenEditedEvent);
                EventAggregator.GetEvent<ApprovalAssayValidationChangedEvent>().Unsubscribe(OnApprovalAssayValidationChangedEvent);
            }
        }

        /// <summary>
        /// Do work to prepare the TabItem for view.
        /// </summary>
        protected override void OnPrepare()
        {
            // Commands are created here, after Initialize has set Environment, because
            // CreateLocalCommands picks them by environment and ReevaluateCommandsCanExecute
            // expects them to exist.
            base.OnPrepare();

            CreateLocalCommands();

            // These Approval subscriptions live for the whole prepared lifetime and are removed in
            // OnRelease, unlike the ones made in OnActivate.
            if (IsApproval)
            {
                EventAggregator.GetEvent<ApprovalAssayCanReleaseChangedEvent>().Subscribe(OnApprovalAssayCanReleaseChangedEvent);
                EventAggregator.GetEvent<ApprovalAssayTabOpenPopupDialogEvent>().Subscribe(OnApprovalAssayTabOpenPopupDialogEvent);
                EventAggregator.GetEvent<ApprovalAssayTabClosePopupDialogEvent>().Subscribe(OnApprovalAssayTabClosePopupDialogEvent);
                EventAggregator.GetEvent<CheckWhetherApprovalInProgressEvent>().Subscribe(OnApprovalInProgressEvent);
            }
            else if (IsArchive)
            {
                // Delivered on the UI thread and held weakly. The filter reads SelectedAssay.Id
                // when the event is published, so only changes for the assay selected at that
                // moment update _canReportData.
                EventAggregator.GetEvent<CanReportDataChangedEvent>().Subscribe(
                    OnCanReportDataChangedEvent, ThreadOption.UIThread, false, args => args.AssayId == SelectedAssay.Id);
            }
        }

        /// <summary>
        /// Free all ressources held by the view model when it gets released.
        /// </summary>
        protected override void OnRelease()
        {
            // The active tab is deactivated first, and its reference is cleared only if
            // deactivation was allowed.
            if (_selectedAssayViewModel != null && _selectedAssayViewModel.CanDeactivate)
            {
                _selectedAssayViewModel.Deactivate();
                _selectedAssayViewModel = null;
            }

            // Every cached tab view model that allows it is released, including ones for assays
            // that are not selected.
            foreach (var selectedAssayTabViewModel in _selectedAssayTabViewModelList.Values)
            {
                if (selectedAssayTabViewModel.CanRelease)
                {
                    selectedAssayTabViewModel.Release();
                }
            }

            // Both collections are emptied once all tab view models have been handled.
            _selectedAssayTabViewModelList.Clear();
            _assayList.Clear();

            // Undoes the four subscriptions made in OnPrepare and the PersistenceCheckEvent
            // subscription made in OnActivate.
            if (IsApproval)
            {
                EventAggregator.GetEvent<ApprovalAssayCanReleaseChangedEvent>().Unsubscribe(OnApprovalAssayCanReleaseChangedEvent);
                EventAggregator.GetEvent<ApprovalAssayTabOpenPopupDialogEvent>().Unsubscribe(OnApprovalAssayTabOpenPopupDialogEvent);
                EventAggregator.GetEvent<ApprovalAssayTabClosePopupDialogEvent>().Unsubscribe(OnApprovalAssayTabClosePopupDialogEvent);
                EventAggregator.GetEvent<CheckWhetherApprovalInProgressEvent>().Unsubscribe(OnApprovalInProgressEvent);

                EventAggregator.GetEvent<PersistenceCheckEvent>().Unsubscribe(OnPersistenceCheck);
                // Errors from lock teardown are logged. Persistence errors are swallowed so
                // OnDispose still runs, while any other exception is rethrown and skips OnDispose.
                try
                {
                    ReleaseLocksAndFinalizeLockService(_assayList);
                }
                catch (Exception ex)
                {
                    GetLogger().Log(RalsatraLogCategory.Error, ex);

                    if (!ex.IsOrContainsExceptionOfType<PersistenceException>())
                    {
                        throw;
                    }
                }
            }
            else if (IsArchive)
            {
                // Undoes the filtered CanReportDataChangedEvent subscription from OnPrepare.
                EventAggregator.GetEvent<CanReportDataChangedEvent>().Unsubscribe(OnCanReportDataChangedEvent);
            }

            // Disposal runs last, after children are released and subscriptions removed.
            OnDispose();
        }

        #endregion

        #region ExportData propertis
        private bool _isExportTypeEnabled;
        private string _selectedExportType;
        private string _exportToolTip;
        private ExperimentExportType _selectedExportTypeEnum;

        /// <summary>
        /// Raises change notification only on a real change; OnExportDataCommandCanExecute sets it
        /// each time the export command is evaluated.
        /// </summary>
        public bool IsExportTypeEnabled
        {
            get
            {
                return _isExportTypeEnabled;
            }
            set
            {
                if (_isExportTypeEnabled != value)
                {
                    _isExportTypeEnabled = value;
                    OnPropertyChanged(() => IsExportTypeEnabled);
                }
            }
        }

        /// <summary>
        /// Maps the chosen display string back to an enum value by comparing each translation's UI
        /// text, so picking the text shown for RGAM sets SelectedExportTypeEnum to RGAM, which in
        /// turn refreshes ExportSourceTooltip. A null value skips the mapping and leaves the enum
        /// unchanged.
        /// </summary>
        public string SelectedExportType
        {
            get { return _selectedExportType; }
            set
            {
                if (value != _selectedExportType)
                {
                    _selectedExportType = value;
                    if (_selectedExportType != null)
                    {
                        EnumTranslator<ExperimentExportType> enumTranslator = new EnumTranslator<ExperimentExportType>();
                        // Compares against the property, which already returns the newly assigned
                        // field value.
                        ValueTranslation<ExperimentExportType> eValue = enumTranslator.TranslationList.Where(enuVal => (enuVal.Translation.ToStringUI().Equals(SelectedExportType))).FirstOrDefault();
                        // Parsing the matched value's name yields the same enum member, for
                        // example RawData gives ExperimentExportType.RawData.
                        SelectedExportTypeEnum = (ExperimentExportType)Enum.Parse(typeof(ExperimentExportType), eValue.Value.ToString());                        
                    }
                    OnPropertyChanged(() => SelectedExportType);
                }
            }
        }

        /// <summary>
        /// ExportSourceTooltip is derived from this value, so both notifications are raised
        /// together on every change.
        /// </summary>
        public ExperimentExportType SelectedExportTypeEnum
        {
            get { return _selectedExportTypeEnum; }
            set
            {
                if (value != _selectedExportTypeEnum)
                {
                    _selectedExportTypeEnum = value;
                    OnPropertyChanged(() => SelectedExportTypeEnum);
                    OnPropertyChanged(() => ExportSourceTooltip);
                }
            }
        }

        public IRalsatraObservableList<string> ExportTypes
        {
            get { return _exportTypeList; }
        }

        /// <summary>
        /// No tooltip while support package creation is enabled; otherwise a message explaining why
        /// it is disabled. OnExportDataCommandCanExecute raises its change notification.
        /// </summary>
        public string DisplayTooltip
        {
            get { return _isCreateSupportPackageEnabled ? null : Messages.RexFileExport_tooltipOnDisabled_msg; }
        }

        #endregion

        #region IAssaySelectorViewModel implementation

        /// <summary>
        /// Gets or sets the selected assay.
        /// </summary>
        public AssayTO SelectedAssay
        {
            get
            {
                return _selectedAssay;
            }

            set
            {
                // Compared by reference, so reassigning the same instance does nothing, while a
                // different instance with the same Id still runs the full switch.
                if (!ReferenceEquals(_selectedAssay, value))
                {
                    _selectedAssay = value;
                    OnPropertyChanged(() => SelectedAssay);

                    // The overlay belongs to the previous assay's tab, so it is closed before
                    // another tab is shown.
                    CloseTabOverlayViewModel();

                    // Creates or reuses the tab for the new assay. For a null assay this does
                    // nothing, but export types and command states are still updated.
                    ShowSelectedAssayTabViewModel(_selectedAssay);
                    // Export types depend on the new assay's VerifyLimitedExport, so they are
                    // rebuilt on each selection change.
                    PopulateExportTypes();
                    // All CanExecute checks read SelectedAssay, so commands must be re-queried
                    // after it changes.
                    ReevaluateCommandsCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets the assay list.
        /// </summary>
        public RalsatraObservableList<AssayTO> AssayList
        {
            get { return _assayList; }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the event aggregator.
        /// </summary>
        private IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Gets or sets environment.
        /// </summary>
        public Environmental? Environment { get; set; }

        /// <summary>
        /// Enables / disables the content behind the overlay.
        /// </summary>
        public bool IsInteractiveAreaEnabled
        {
            // Raises change notification on every set, even when the value is unchanged; the
            // overlay methods toggle it.
            get
            {
                return _isInteractiveAreaEnabled;
            }

            set
            {
                _isInteractiveAreaEnabled = value;
                OnPropertyChanged(() => IsInteractiveAreaEnabled);
            }
        }

        /// <summary>
        /// Checks for approval state
        /// </summary>
        public bool IsApproval
        {
            get
            {
                // Reads Environment.Value, which throws InvalidOperationException if Initialize
                // has not yet set the environment.
                return (Environment.Value == Environmental.Approval);
            }
        }

        /// <summary>
        /// Checks for Archive State
        /// </summary>
        public bool IsArchive
        {
            get
            {
                // Same precondition as IsApproval: Environment must be set before this is read.
                return (Environment.Value == Environmental.Archive);
            }
        }

        /// <summary>
        /// Selects the assay tab view model.
        /// </summary>
        /// <param name="assayTO">The assay to.</param>
        private void ShowSelectedAssayTabViewModel(AssayTO assayTO)
        {
            // Nothing to show for a null selection; the current tab stays as it is.
            if (assayTO == null)
            {
                return;
            }

            // Only Archive checks the repository. In Approval IsExperimentExists always returns
            // true, so the else branch is taken.
            if (!IsExperimentExists(assayTO.ExperimentName))
            {
                IErrorDialogViewModel errorDialog = Container.Resolve<IErrorDialogViewModel>();
                // When called from the SelectedAssay setter, SelectedAssay is already the same
                // assay as assayTO, so the message names the missing experiment.
                RalsatraMessage experimentdeleted = new RalsatraMessage(ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg, SelectedAssay.ExperimentName);
                errorDialog.ShowError(experimentdeleted, Resources.Labels.ErrorCaption);
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys.Archive_AssayClosed_msg), Resources.Labels.AssayFilter_Information);
                // Closes every tab of the missing experiment without confirmation; if none remain,
                // the whole view is torn down.
                CloseDeletedAssays(assayTO.ExperimentName);
            }
            else
            {
                ISelectedAssayTabViewModel viewModel;

                // On first display the tab view model is resolved, initialized with the assay and
                // environment, named, prepared into this view's region and cached by Id.
                if (!_selectedAssayTabViewModelList.ContainsKey(assayTO.Id))
                {
                    viewModel = Container.Resolve<ISelectedAssayTabViewModel>();

                    // Set the environment
                    viewModel.Initialize(assayTO, Environment.Value);
                    // Shown as experiment and assay name joined by " - ", for example "E1" and
                    // "A2" give "E1 - A2".
                    viewModel.DisplayName = assayTO.ExperimentName + " - " + assayTO.Name;
                    viewModel.Prepare(ScopedRegionManager, _selectedAssayViewRegionName, true);
                    _selectedAssayTabViewModelList.Add(assayTO.Id, viewModel);
                }
                else
                {
                    viewModel = _selectedAssayTabViewModelList[assayTO.Id];
                }

                // Reselecting the assay whose tab is already active avoids a needless deactivate
                // and activate cycle.
                if (_selectedAssayViewModel == viewModel)
                {
                    return;
                }

                // Deactivate the old view model
                if (_selectedAssayViewModel != null && _selectedAssayViewModel.CanDeactivate)
                {
                    _selectedAssayViewModel.Deactivate();
                }

                // Activate the new view model
                viewModel.Activate();
                // Stored only after activation, so CloseDialog and OnRelease always act on the tab
                // that was actually activated.
                _selectedAssayViewModel = viewModel;
            }
        }

        /// <summary>
        /// Fills the assay view with data.
        /// </summary>
        /// <param name="assayList">The assayList.</param>
        /// <param name="environment">Identifies the environment the application is running in.</param>
        public void Initialize(IEnumerable<AssayTO> assayList, Environmental environment)
        {
            // Each call starts from an empty list, and Environment is assigned before IsApproval
            // reads it.
            _assayList.Clear();
            Environment = environment;

            if (IsApproval)
            {
                // In Approval only assays whose lock was acquired get a tab; the rest are queued
                // for a notice.
                TryToAcquireLocksAndFillTheTabs(assayList);
            }
            else
            {
                // Archive and other environments accept every assay, then compute which export
                // types each one allows.
                _assayList.AddRange(assayList);
                EvaluateAssaySupportExport();
            }

        }

        /// <summary>
        /// Two export types are always offered; the four further types are added only when
        /// VerifyLimitedExport is explicitly false. For example, false yields six entries, while
        /// true or null yields two.
        /// </summary>
        private void PopulateExportTypes()
        {
            if (SelectedAssay != null)
            {
                _exportTypeList.Clear();
                _exportTypeList.Add(_exportTypesList[0].ToString());
                _exportTypeList.Add(_exportTypesList[1].ToString());
                if (SelectedAssay.VerifyLimitedExport != null)
                {
                    if (SelectedAssay.VerifyLimitedExport.Value == false)
                    {
                        _exportTypeList.Add(_exportTypesList[2].ToString());
                        _exportTypeList.Add(_exportTypesList[3].ToString());
                        _exportTypeList.Add(_exportTypesList[4].ToString());
                        _exportTypeList.Add(_exportTypesList[5].ToString());
                    }
                }
            }    
            // Runs even without a selected assay, resetting the choice to the first type; if that
            // text is already selected, the setter does nothing.
            SelectedExportType = _exportTypesList[0].ToString();
        }

        /// <summary>
        /// Each check overwrites the cached text. A value outside these six members returns
        /// whatever text was cached before, which is null if none was ever set.
        /// </summary>
        public string ExportSourceTooltip
        {
            get
            {
                if (SelectedExportTypeEnum == ExperimentExportType.AllRawData)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_AllRexfileTooltip_lbl;

                if (SelectedExportTypeEnum == ExperimentExportType.RawData)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_RexTooltip_lbl;

                if (SelectedExportTypeEnum == ExperimentExportType.RGAM)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_RGAMTooltip_lbl;

                if (SelectedExportTypeEnum == ExperimentExportType.AllRGAMFile)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_AllRGAMfileTooltip_lbl;

                if (SelectedExportTypeEnum == ExperimentExportType.ZipArchive)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_ZipArchiveTooltip_lbl;

                if (SelectedExportTypeEnum == ExperimentExportType.AllZipArchive)
                    _exportToolTip = Ident.ResultExplorer.Resources.Labels.Enum_ExperimentExportType_AllZipArchiveTooltip_lbl;
                return _exportToolTip;
            }
        }

        #endregion

        #region Lock methods

        /// <summary>
        /// The lock handler is attached before any lock is taken, so the loss of an early lock is
        /// reported even while later assays are still being processed.
        /// </summary>
        private void TryToAcquireLocksAndFillTheTabs(IEnumerable<AssayTO> assayList)
        {
            const string serviceIdentifier = "AssaySelectorViewModel";

            _objectLockService.Initialize(serviceIdentifier);
            _objectLockService.LostObjectLock += OnLockLost;

            _notAcquiredLocks.Clear();

            foreach (var assay in assayList)
            {
                // Each assay is tried independently, so one refused lock does not stop the others.
                var lockResult = _objectLockService.TryToAcquireLockForObject(assay.Id);

                if (lockResult.Successful)
                {
                    // Only acquired locks are important to ensure that LostObjectLock events are fired
                    assay.CurrentUserHasLock = true;
                    _assayList.Add(assay);
                }
                else
                {
                    // if lock can't be acquired, someone else has acquired it, however disable the command buttons
                    assay.LockOwnerUserName = lockResult.LockOwnerUserName;
                    _notAcquiredLocks.Add(assay);
                }
            }

            // Notices for refused locks are deferred to the first transition into Normal state.
            if (_notAcquiredLocks.Count > 0)
            {
                // State could be Hidden because of Lazy Tabs feature. 
                // If we check IsActive property it would be false and message wouldn't be shown.
                // Therefore subscribe to ViewModelStateChanged event and show the message when state becomes Normal.
                _notAcquiredLocksNotified = false;
                ViewModelStateChanged += OnViewModelStateChanged;
            }
        }

        /// <summary>
        /// The handler is detached first so that no LostObjectLock event reaches this view model
        /// during teardown, and the pending lists are dropped without being shown.
        /// </summary>
        private void ReleaseLocksAndFinalizeLockService(IEnumerable<AssayTO> assayList)
        {
            _objectLockService.LostObjectLock -= OnLockLost;
            _lostLocks.Clear();
            _notAcquiredLocks.Clear();

            _objectLockService.Dispose();
            foreach (var assay in assayList)
            {
                _objectLockService.RemoveObjectLock(assay.Id);
            }
        }

        /// <summary>
        /// The flag is set first so that a re-entrant state change does not show the notice twice.
        /// One dialog lists every refused assay with its name, experiment and lock owner.
        /// </summary>
        private void NotifyUserAboutNotAcquiredLocks()
        {
            _notAcquiredLocksNotified = true;

            var builder = new CompositeRalsatraMessage();
            foreach (AssayTO assay in _notAcquiredLocks)
            {
                var message = new RalsatraMessage(Messages.MessageKeys.Approval_AssayIsLocked, assay.Name, assay.ExperimentName, assay.LockOwnerUserName);
                builder.AppendMessage(message);
            }

            Container.Resolve<IInformationDialogViewModel>().ShowInformation(builder,
                                                                   Labels.Approval_AssayLockNotAcquiredCaption);

            _notAcquiredLocks.Clear();

            // When every lock was refused there is nothing to show, so the view closes without
            // confirmation, which also publishes AssayViewClosedEvent.
            if (_assayList.Count == 0)
            {
                // If no assays can be shown, close the window
                CloseDialog(false);
            }
        }

        /// <summary>
        /// Combines all queued losses into one dialog, each entry with experiment and assay name,
        /// then empties the queue.
        /// </summary>
        private void NotifyUserAboutLostLocks()
        {
            _lostLocksNotified = true;

            var builder = new CompositeRalsatraMessage();
            foreach (AssayTO assay in _lostLocks)
            {
                var message = new RalsatraMessage(Messages.MessageKeys.Approval_AssayLockLost, assay.ExperimentName, assay.Name);
                builder.AppendMessage(message);
            }

            Container.Resolve<IInformationDialogViewModel>().ShowInformation(builder,
                                                                   Labels.Approval_LockLostCaption);
            _lostLocks.Clear();
        }

        /// <summary>
        /// Looks up the assay by the event's object Id, ignoring Ids that are not in the list.
        /// Clearing CurrentUserHasLock disables Save, Save and Close, Reset and Release until the
        /// view closes.
        /// </summary>
        private void OnLockLost(object sender, LostObjectLockEventArgs args)
        {
            var lostLock = _assayList.FirstOrDefault(x => x.Id == args.ObjectId);

            if (lostLock == null)
            {
                return;
            }

            lostLock.CurrentUserHasLock = false;
            RalsatraMessage message = new RalsatraMessage(TechnicalMessages.MessageKeys.AssaySelector_Warning_LostLock, lostLock.Name);
            Container.Resolve<IRalsatraLoggerFacade>().Log(RalsatraLogLevel.Warning, RalsatraLogCategory.Error, message);

            // While active the user is told at once; otherwise the assay is queued and shown on
            // the next transition into Normal.
            if (IsActive)
            {
                ShowLostLockNotification(lostLock);
            }
            else
            {
                _lostLocks.Add(lostLock);
                // State could be Hidden because of Lazy Tabs feature. 
                // If we check IsActive property it would be false and message won't be shown.
                // Therefore set it false and show the message in OnViewModelStateChanged event handler.
                _lostLocksNotified = false;
                ViewModelStateChanged += OnViewModelStateChanged;
            }

            // Commands are re-queried so the lost lock takes effect in the UI immediately.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Single-assay notice, also used when save or release fails to refresh the lock.
        /// </summary>
        private void ShowLostLockNotification(AssayTO assayTo)
        {
            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                new RalsatraMessage(Messages.MessageKeys.Approval_AssayLockLost, assayTo.ExperimentName, assayTo.Name),
                Labels.Approval_LockNotAcquiredCaption);
        }

        #endregion

        #region EventCallbacks

        /// <summary>
        /// Reached after a full release of the selected assay; its edited flag is cleared and that
        /// tab closes without asking, or the whole view if it was the last.
        /// </summary>
        private void OnReleaseReportFinishedEvent(EmptyEventArgument arg)
        {
            SelectedAssay.HasBeenEdited = false;
            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                new RalsatraMessage(Ident.ResultExplorer.Resources.Messages.MessageKeys.AssayView_TabCloseAfterAssayFullRelease_msg), Labels.AssayView_AssayIsFullyReleased_DialogCaption);
            CloseDialog(false);
        }

        /// <summary>
        /// Applies the edit state to the selected assay, since tab events are not keyed by assay
        /// here.
        /// </summary>
        private void OnAssayHasBeenEditedEvent(AssayHasBeenEditedEventArgs arg)
        {
            SelectedAssay.HasBeenEdited = arg.AssayHasBeenEdited;

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// On Approval Assay Validation Changed
        /// </summary>
        /// <param name="arg">Approval Assay Validation Changed Arguments containing Validity</param>
        private void OnApprovalAssayValidationChangedEvent(ApprovalAssayValidationChangedEventArguments arg)
        {
            // Validity feeds Save, Save and Close, and Release, so commands are re-queried.
            SelectedAssay.IsStateValid = arg.IsValid;

            ReevaluateCommandsCanExecute();
        }

        private void OnApprovalAssayCanReleaseChangedEvent(
            ApprovalAssayCanReleaseChangedEventArguments arg)
        {
            // Whether there are samples to release feeds ReleaseReportDataCommand's CanExecute.
            SelectedAssay.HasSamplesToRelease = arg.HasSamplesToRelease;

            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Answers a query event: any prepared Approval view sets the flag on the shared argument.
        /// </summary>
        private void OnApprovalInProgressEvent(CheckWhetherApprovalInProgressEventArgs arg)
        {
            arg.IsApprovalInProgress = true;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// The value arrives already filtered to the selected assay by the subscription made in
        /// OnPrepare.
        /// </summary>
        private void OnCanReportDataChangedEvent(CanReportDataChangedEventArgs args)
        {
            _canReportData = args.CanReportData;
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called if the approval states that we should open a tab overlay.
        /// </summary>
        /// <param name="arg">Arguments containing the view model.</param>
        private void OnApprovalAssayTabOpenPopupDialogEvent(ApprovalAssayTabOpenPopupDialogEventArgs arg)
        {
            OpenTabOverlayViewModel(arg.ViewModel);
        }

        /// <summary>
        /// Called if the approval states that we should close a tab overlay.
        /// </summary>
        /// <param name="arg">Empty arg.</param>
        private void OnApprovalAssayTabClosePopupDialogEvent(EmptyEventArgument arg)
        {
            CloseTabOverlayViewModel();
        }

        /// <summary>
        /// Opens the overlay with the supplied view model.
        /// </summary>
        /// <param name="viewModel">The view model overlaying the tab.</param>
        private void OpenTabOverlayViewModel(IViewModel viewModel)
        {
            // Close the currently open view model first.
            CloseTabOverlayViewModel();

            // Content behind the overlay is disabled before the new overlay is prepared into its
            // region and activated.
            IsInteractiveAreaEnabled = false;
            _overlayViewModel = viewModel;
            _overlayViewModel.Prepare(ScopedRegionManager, _overlayViewRegionName);
            _overlayViewModel.Activate();
        }

        /// <summary>
        /// Closes the tab overlay.
        /// </summary>
        private void CloseTabOverlayViewModel()
        {
            // Does nothing when no overlay is open, so the interactive area keeps its current
            // state.
            if (_overlayViewModel == null)
            {
                return;
            }

            if (_overlayViewModel.CanDeactivate)
            {
                _overlayViewModel.Deactivate();
            }

            // The reference is dropped only if the overlay could be released; the interactive area
            // is re-enabled either way.
            if (_overlayViewModel.CanRelease)
            {
                _overlayViewModel.Release();
                _overlayViewModel = null;
            }

            IsInteractiveAreaEnabled = true;
        }

        /// <summary>
        /// Workflow entries are written at Info level in the Workflow category.
        /// </summary>
        private void WorkflowLog(RalsatraMessageBase msg)
        {
            const RalsatraLogCategory CATEGORY = RalsatraLogCategory.Workflow;
            const RalsatraLogLevel LOG_LEVEL = RalsatraLogLevel.Info;

            GetLogger().Log(LOG_LEVEL, CATEGORY, msg);
        }

        #endregion

        #region ViewModel commands

        /// <summary>
        /// Gets the close command.
        /// </summary>
        public RalsatraCommand CloseCommand { get; private set; }

        /// <summary>
        /// The workflow entry is written after CloseDialog returns, whether or not the user
        /// confirmed.
        /// </summary>
        private void OnCloseCommand(EmptyCommandArgument parameter)
        {
            CloseDialog(true);

            WorkflowLog(new RalsatraMessage(LogMessages.MessageKeys.Approval_Close));
        }

        /// <summary>
        /// With confirmation the message depends on unsaved edits, and cancelling aborts. Without
        /// an active tab the whole view is torn down and AssayViewClosedEvent is published;
        /// otherwise only the selected assay's tab closes.
        /// </summary>
        private void CloseDialog(Boolean confirmClosing)
        {
            if (confirmClosing)
            {
                // Show the dialog confirming the close operation to the user.
                RalsatraMessage confirmation = SelectedAssay.HasBeenEdited ? new RalsatraMessage(Messages.MessageKeys.Approval_CloseConfirmation_msg) : new RalsatraMessage(Messages.MessageKeys.AssayView_CloseConfirmation_msg);
                var confirmationDialogResult = Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(confirmation, Labels.Approval_CloseButtonPressed_lbl);

                if (confirmationDialogResult != MessageBoxResult.OK)
                {
                    return;
                }
            }


            if (_selectedAssayViewModel == null)
            {
                if (CanDeactivate)
                {
                    Deactivate();
                    Release();
                    Dispose();
                }
                EventAggregator.GetEvent<AssayViewClosedEvent>().Publish(new AssayViewClosedEventArguments(Environment.Value));
            }

            else
            {
                // Nothing is closed if the active tab refuses deactivation.
                if (_selectedAssayViewModel.CanDeactivate)
                {
                    _selectedAssayViewModel.Deactivate();
                    _selectedAssayViewModel.Release();
                    _selectedAssayTabViewModelList.Remove(SelectedAssay.Id);

                    // The index is captured before removal so a neighbour can be chosen. For
                    // example, in [A,B,C] closing B at index 1 selects C, while closing C at index
                    // 2 selects B at index 1.
                    int selectedAssayIndex = _assayList.IndexOf(SelectedAssay);
                    // The assay's flags are reset to their defaults before the object leaves the
                    // list.
                    SelectedAssay.HasBeenEdited = false;
                    SelectedAssay.IsStateValid = true;
                    SelectedAssay.HasSamplesToRelease = false;
                    if (IsApproval)
                    {
                        // Drops this assay's lock in Approval so others can take it.
                        _objectLockService.RemoveObjectLock(SelectedAssay.Id);
                    }
                    _assayList.Remove(SelectedAssay);

                    if (_assayList.Count > 0)
                    {
                        SelectedAssay = selectedAssayIndex < _assayList.Count ? _assayList[selectedAssayIndex] : _assayList[selectedAssayIndex - 1];
                    }
                    else
                    {
                        // The last tab has closed, so the whole view is torn down and the close
                        // event is published.
                        if (CanDeactivate)
                        {
                            Deactivate();
                            Release();
                            Dispose();
                        }
                        EventAggregator.GetEvent<AssayViewClosedEvent>().Publish(new AssayViewClosedEventArguments(Environment.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Closing is always allowed; the confirmation inside CloseDialog is the only gate.
        /// </summary>
        private Boolean OnCloseCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }

        /// <summary>
        /// Gets the close all assays command.
        /// </summary>
        public RalsatraCommand CloseAllAssaysCommand { get; private set; }

        /// <summary>
        /// Passes the live _assayList, so the count check in CloseAllAssays sees the list after the
        /// closes.
        /// </summary>
        private void OnCloseAllAssaysCommand(EmptyCommandArgument parameter)
        {
            CloseAllAssays(_assayList);
        }

        private Boolean OnCloseAllAssaysCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }

        /// <summary>
        /// Close assays
        /// </summary>
        /// <param name="assayToList">assay list</param>
        private void CloseAllAssays(IEnumerable<AssayTO> assayToList)
        {
            // If no unsaved changes are found then directly close all the assays
            List<AssayTO> listOfNonEditedAssay = assayToList.Where(r => !r.HasBeenEdited).ToList();

            // If unsaved changes are found then show a confirmation to the user to close every edited assays individually
            List<AssayTO> listOfEditedAssay = assayToList.Where(r => r.HasBeenEdited).ToList();
            CloseNonEditedAssays(listOfNonEditedAssay);
            CloseEditedAssays(listOfEditedAssay);

            // Counts the live list after the closes. If the user keeps even one edited assay, the
            // count is 1 and the view stays open.
            if (assayToList.Count() == 0)
            {
                if (CanDeactivate)
                {
                    Deactivate();
                    Release();
                    Dispose();
                }
                EventAggregator.GetEvent<AssayViewClosedEvent>().Publish(new AssayViewClosedEventArguments(Environment.Value));
            }
        }

        /// <summary>
        /// Close assay and assay tab
        /// </summary>
        /// <param name="deletedExperimentName">Experiment Name</param>
        private void CloseDeletedAssays(string deletedExperimentName)
        {
            // Matching assays are copied first because closing removes them from _assayList.
            List<AssayTO> assays = _assayList.Where(p => p.ExperimentName == deletedExperimentName).Select(assayTO => assayTO).ToList();

            // Closed without confirmation even when edited, since their experiment no longer
            // exists.
            CloseNonEditedAssays(assays);
            // The whole view is torn down and the close event published only when no tab remains
            // and deactivation is allowed.
            if (_assayList.Count() == 0 && CanDeactivate)
            {
                Deactivate();
                Release();
                Dispose();
                EventAggregator.GetEvent<AssayViewClosedEvent>().Publish(new AssayViewClosedEventArguments(Environment.Value));
            }
        }

        /// <summary>
        /// Close Edited Assays
        /// </summary>
        /// <param name="lstOfEditedAssay">Edited Assay List</param>
        private void CloseEditedAssays(List<AssayTO> lstOfEditedAssay)
        {
            // Each edited assay is confirmed separately; declined ones stay open with their edits.
            foreach (AssayTO assay in lstOfEditedAssay)
            {
                IConfirmationDialogViewModel confirmationDialog = Container.Resolve<IConfirmationDialogViewModel>();
                RalsatraMessage confirmationMessage = new RalsatraMessage(Messages.MessageKeys.AssaySelector_UnsavedAssayconfirmation_msg, assay.Name, assay.ExperimentName);
                if (confirmationDialog.ShowConfirmation(confirmationMessage, Labels.Approval_CloseAllButtonPressed_lbl) == MessageBoxResult.OK)
                {
                    // The index is taken before removal, and the selection moves to a neighbour
                    // after each close.
                    int selectedAssayIndex = _assayList.IndexOf(assay);

                    // Only assays that were ever displayed have a cached tab view model to
                    // deactivate and release.
                    if (_selectedAssayTabViewModelList.Keys.Contains(assay.Id))
                    {
                        ISelectedAssayTabViewModel selectedAssayViewModel = _selectedAssayTabViewModelList[assay.Id];
                        if (selectedAssayViewModel.CanDeactivate)
                        {
                            selectedAssayViewModel.Deactivate();
                        }

                        if (selectedAssayViewModel.CanRelease)
                        {
                            selectedAssayViewModel.Release();
                        }
                        _selectedAssayTabViewModelList.Remove(assay.Id);
                    }

                    assay.HasBeenEdited = false;
                    assay.IsStateValid = true;
                    assay.HasSamplesToRelease = false;
                    if (IsApproval)
                    {
                        _objectLockService.RemoveObjectLock(assay.Id);
                    }
                    _assayList.Remove(assay);

                    if (_assayList.Count > 0)
                    {
                        SelectedAssay = selectedAssayIndex < _assayList.Count ? _assayList[selectedAssayIndex] : _assayList[selectedAssayIndex - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Close NonEdited Assays
        /// </summary>
        /// <param name="lstOfNonEditedAssay">Non Edited Assay List</param>
        private void CloseNonEditedAssays(List<AssayTO> lstOfNonEditedAssay)
        {
            // The index is refreshed for each assay, but only the last-removed one picks the new
            // selection. For [A,B,C,D], removing B and D leaves [A,C]; D's index of 2 is not below
            // 2, so index 1 gives C. An empty input leaves the index at 0 and selects the first
            // remaining assay.
            int selectedAssayIndex = 0;
            foreach (AssayTO assay in lstOfNonEditedAssay)
            {
                selectedAssayIndex = _assayList.IndexOf(assay);

                if (_selectedAssayTabViewModelList.Keys.Contains(assay.Id))
                {
                    ISelectedAssayTabViewModel selectedAssayViewModel = _selectedAssayTabViewModelList[assay.Id];
                    if (selectedAssayViewModel.CanDeactivate)
                    {
                        selectedAssayViewModel.Deactivate();
                    }

                    if (selectedAssayViewModel.CanRelease)
                    {
                        selectedAssayViewModel.Release();
                    }
                    _selectedAssayTabViewModelList.Remove(assay.Id);
                }

                assay.HasBeenEdited = false;
                assay.IsStateValid = true;
                assay.HasSamplesToRelease = false;
                if (IsApproval)
                {
                    _objectLockService.RemoveObjectLock(assay.Id);
                }
                // Removed after its tab view model and lock have been handled.
                _assayList.Remove(assay);
            }

            if (_assayList.Count > 0)
            {
                SelectedAssay = selectedAssayIndex < _assayList.Count ? _assayList[selectedAssayIndex] : _assayList[selectedAssayIndex - 1];
            }
        }

        /// <summary>
        /// Gets the save and close command.
        /// </summary>
        public RalsatraCommand SaveAndCloseCommand { get; private set; }

        /// <summary>
        /// Saves first, which clears HasBeenEdited on success, so the close confirmation uses the
        /// plain message. If the lock refresh fails, nothing is saved but the close prompt still
        /// follows.
        /// </summary>
        private void OnSaveAndCloseCommand(EmptyCommandArgument parameter)
        {
            OnSaveCommand(parameter);

            CloseDialog(true);

            WorkflowLog(new RalsatraMessage(LogMessages.MessageKeys.Approval_Close));
        }

        /// <summary>
        /// Same rule as SaveCommand: an edited, valid assay whose lock the current user holds.
        /// </summary>
        private Boolean OnSaveAndCloseCommandCanExecute(EmptyCommandArgument parameter)
        {
            return SelectedAssay != null &&
                   SelectedAssay.HasBeenEdited &&
                   SelectedAssay.IsStateValid &&
                   SelectedAssay.CurrentUserHasLock;
        }

        /// <summary>
        /// Gets the reset command.
        /// </summary>
        public RalsatraCommand ResetCommand { get; private set; }

        /// <summary>
        /// Gets the Support Package command.
        /// </summary>
        public RalsatraCommand CreateSupportPackageCommand { get; private set; }

        /// <summary>
        /// Asks before discarding edits; cancelling leaves everything unchanged.
        /// </summary>
        private void OnResetCommand(EmptyCommandArgument parameter)
        {
            RalsatraMessage resetConfirmation = new RalsatraMessage(Messages.MessageKeys.Approval_ResetConfirmation_msg);
            var confirmationDialogResult = Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(resetConfirmation, Labels.Approval_ResetButtonPressed_lbl);

            if (confirmationDialogResult != MessageBoxResult.OK)
            {
                return;
            }

            ResetChanges();
        }

        /// <summary>
        /// Resets the active tab, tells other listeners by assay Id, then clears the edited flag
        /// and re-queries commands. It needs an active tab, which the CanExecute checks reach only
        /// with an assay selected.
        /// </summary>
        private void ResetChanges()
        {
            _selectedAssayViewModel.Reset();
            AssayHasBeenResetEventArgs args = new AssayHasBeenResetEventArgs(SelectedAssay.Id);
            EventAggregator.GetEvent<AssayHasBeenReset>().Publish(args);
            SelectedAssay.HasBeenEdited = false;
            ReevaluateCommandsCanExecute();
            WorkflowLog(new RalsatraMessage(LogMessages.MessageKeys.Approval_Reset, SelectedAssay.Name));

        }

        /// <summary>
        /// With unsaved edits the user must agree to lose them; the edits are then reset only if
        /// ResetCommand would be allowed.
        /// </summary>
        private void OnCreateSupportPackageCommand(EmptyCommandArgument parameter)
        {
            IConfirmationDialogViewModel confirmatioModel;

            // SupportPackageService keeps ServiceHandle state, therefore shouldn't use singleton instance
            _supportPackageService = Container.Resolve<ISupportPackageService>();

            if (SelectedAssay.HasBeenEdited)
            {
                confirmatioModel = Container.Resolve<IConfirmationDialogViewModel>();

                if (confirmatioModel.ShowConfirmation(new RalsatraMessage(Messages.MessageKeys.SupportPackage_UnsavedChangesPresent),
                    Labels.SupportPackage_ConfirmationCaption) != MessageBoxResult.OK)
                {
                    return;
                }

                if (OnResetCommandCanExecute(null))
                {
                    ResetChanges();
                }

            }

            // The busy dialog stays open until OnSupportCompleted closes it.
            _busyDialogViewModelHelper.Show(Labels.SupportPackageCreationProgress);

            var payload = new SupportPackagePayload();

            // Subscribed before the async call so completion cannot be missed; the handler
            // unsubscribes itself through a resolved aggregator.
            Container.Resolve<IEventAggregator>().GetEvent<SupportPackageCompletedEvent>().Subscribe(OnSupportCompleted);

            payload.SelectedAssayName = SelectedAssay.Name;
            // Local time of the request.
            payload.Timestamp = DateTime.Now;
            payload.ExperimentNameOfAssay = SelectedAssay.ExperimentName;
            _supportPackageService.CreateAsync(new ServiceHandle(), payload);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "QZ: All occuring exceptions would be handled the same way.")]
        private void OnSupportCompleted(SupportPackageCompletedArgs arguments)
        {
            // Unsubscribes first so one request gets one completion, and closes the busy dialog
            // before any other dialog appears.
            Container.Resolve<IEventAggregator>().GetEvent<SupportPackageCompletedEvent>().Unsubscribe(OnSupportCompleted);
            _busyDialogViewModelHelper.Close();
            IErrorDialogViewModel errorMessageDialog = Container.Resolve<IErrorDialogViewModel>();

            if (arguments.Error != null)
            {
                // Persistence failures are rethrown wrapped rather than shown. A failure caused by
                // an optimistic lock is treated as a removed experiment, and its tabs are closed.
                if (arguments.Error.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    throw new PersistenceException(new FixedValueRalsatraMessage(ErrorMessages.PersistenceError_Msg), arguments.Error);
                }
                else if (arguments.Error.IsOrContainsExceptionOfType<OptimisticLockException>())
                {
                    var optimisticMessage = new RalsatraMessage(MessageKeys.SupportPackageCreationFailure,
                        new RalsatraMessage(MessageKeys.Archive_ExperimentRemoved_msg, SelectedAssay.ExperimentName));
                    errorMessageDialog.ShowError(optimisticMessage, Labels.SupportPackageerrorCaption);
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(MessageKeys.Archive_AssayClosed_msg), Labels.AssayFilter_Information);
                    CloseDeletedAssays(SelectedAssay.ExperimentName);
                }
                else
                {
                    var message = new RalsatraMessage(MessageKeys.SupportPackageCreationFailure, arguments.Error.Message);
                    errorMessageDialog.ShowError(message, Labels.SupportPackageerrorCaption);
                }

                // After a failure nothing is saved and no temporary files are touched here.
                return;
            }

            // Per-assay errors and information gathered during creation are shown before the save
            // dialog.
            ShowAssayInfoErrorMessage(arguments);

            var saveDialog = Container.Resolve<ISaveFileDialogViewModel>();

            // The validation subscription made in SaveSupportPackage is removed even if the dialog
            // throws.
            try
            {
                SaveSupportPackage(arguments, saveDialog);
            }
            finally
            {
                EventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().
                    Unsubscribe(ValidateSupportPackageSave);
            }

            // Temporary files are deleted whether or not the user saved. Failures are logged and
            // shown but not rethrown.
            try
            {
                Container.Resolve<ISupportPackageUtilityService>().DeleteTemporarySupportPackage(
                    _supportPackageCompletedArgs.FolderPath);
                File.Delete(_supportPackageCompletedArgs.ZipFilePath);
            }
            catch (Exception ex)
            {
                GetLogger().Log(RalsatraLogCategory.Warning, ex);
                errorMessageDialog.ShowError(new FixedValueRalsatraMessage(ex.Message), Labels.SupportPackageerrorCaption);
            }

            // Runs last, after the temporary files are gone.
            CloseTabOnAccessOFDeletedExperiment(arguments);
        }

        /// <summary>
        /// Shows at most one error dialog and one information dialog, each combining every entry;
        /// empty lists show nothing.
        /// </summary>
        private void ShowAssayInfoErrorMessage(SupportPackageCompletedArgs arguments)
        {
            var errorDialog = Container.Resolve<IErrorDialogViewModel>();

            if (arguments.Errors.Count > 0)
            {
                var finalMessage = new CompositeRalsatraMessage();
                arguments.Errors.ForEach(e => finalMessage.AppendMessage(e.MessageWrapper));
                errorDialog.ShowError(finalMessage,
                    Labels.SupportPackageerrorCaption);
            }

            if (arguments.Information.Count > 0)
            {
                var infoMessage = new CompositeRalsatraMessage();
                arguments.Information.ForEach(i => infoMessage.AppendMessage(i));
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(infoMessage,
                    Labels.AssayView_Information);
            }
        }

        /// <summary>
        /// Closes the tabs of the selected assay's experiment when any collected error is or
        /// contains an optimistic lock exception.
        /// </summary>
        private void CloseTabOnAccessOFDeletedExperiment(SupportPackageCompletedArgs arguments)
        {
            if (arguments.Errors.Where(error => error.IsOrContainsExceptionOfType<OptimisticLockException>()).Count() > 0)
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys.Archive_AssayClosed_msg), Resources.Labels.AssayFilter_Information);
                CloseDeletedAssays(SelectedAssay.ExperimentName);
            }
        }

        /// <summary>
        /// The copy happens in the path-validation callback while the dialog is open, so the
        /// handler is subscribed and the result stored before ShowDialog. The remembered folder is
        /// updated only on OK.
        /// </summary>
        private void SaveSupportPackage(SupportPackageCompletedArgs arguments, ISaveFileDialogViewModel saveDialog)
        {
            EventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().
                                                    Subscribe(ValidateSupportPackageSave);

            _supportPackageCompletedArgs = arguments;

            if (saveDialog.ShowDialog(Labels.SupportPackageSaveZip,
                _mruService.SupportPackageExportPath,
                Labels.SupportPackage_zip_Filter,
                arguments.ZipFileName) == MessageBoxResult.OK)
            {
                _mruService.SupportPackageExportPath = saveDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Subscribed by OnReportDataCommand and unsubscribed on first use. Only the first
        /// experiment name is used, and First throws if the list is empty.
        /// </summary>
        private void OnCloseAssaysOfDeletedExperimentEvent(CloseAssaysOfDeletedExperimentEventArgs arguments)
        {
            Container.Resolve<IEventAggregator>().GetEvent<CloseAssaysOfDeletedExperimentEvent>().Unsubscribe(OnCloseAssaysOfDeletedExperimentEvent);
            Container.Resolve<IInformationDialogViewModel>().ShowInformation(
                new RalsatraMessage(Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys.Archive_AssayClosed_msg), Labels.AssayFilterResult_ImportExperiment);
            CloseDeletedAssays(arguments.ExperimentNames.First());
        }

        /// <summary>
        /// Copies the created zip over the chosen path, overwriting an existing file; if no zip was
        /// created nothing is copied and the path stays valid.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "QZ: All occuring exceptions would be handled the same way.")]
        private void ValidateSupportPackageSave(ValidateFileDialogSelectedPathEventArgs args)
        {
            if (_supportPackageCompletedArgs.IsZipFileCreated)
            {
                // Input/output and any other failures are handled the same way: logged, then the
                // path is marked invalid and an error is shown.
                try
                {
                    File.Copy(_supportPackageCompletedArgs.ZipFilePath, args.Path, true);
                }
                catch (IOException ex)
                {
                    GetLogger().Log(RalsatraLogCategory.Warning, ex);

                    HandleFileSaveError(args, new RalsatraMessage(MessageKeys.SupportPackageCreationFailure, ex.Message), Labels.ErrorCaption);
                }
                catch (Exception ex)
                {
                    GetLogger().Log(RalsatraLogCategory.Warning, ex);

                    HandleFileSaveError(args, new RalsatraMessage(MessageKeys.SupportPackageCreationFailure, ex.Message), Labels.ErrorCaption);
                }
            }
        }

        /// <summary>
        /// Marks the chosen path invalid in the event arguments, then shows the error.
        /// </summary>
        private void HandleFileSaveError(ValidateFileDialogSelectedPathEventArgs args, RalsatraMessageBase message, string caption)
        {
            args.IsPathValid = false;

            Container.Resolve<IErrorDialogViewModel>().ShowError(message, caption);
        }

        /// <summary>
        /// Always executable here; DisplayTooltip reflects the export check instead.
        /// </summary>
        private Boolean OnCreateSupportPackageCommandCanExecute(EmptyCommandArgument parameter)
        {
            return true;
        }

        /// <summary>
        /// Reset needs a selection with unsaved edits and the current user's lock, but not a valid
        /// state.
        /// </summary>
        private Boolean OnResetCommandCanExecute(EmptyCommandArgument parameter)
        {
            return SelectedAssay != null && SelectedAssay.HasBeenEdited && SelectedAssay.CurrentUserHasLock;
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public RalsatraCommand SaveCommand { get; private set; }

        /// <summary>
        /// The lock is refreshed first; if that fails, the lost-lock notice is shown and the edited
        /// flag stays set. The save itself is done by subscribers of SaveAssayApprovalEvent.
        /// </summary>
        private void OnSaveCommand(EmptyCommandArgument parameter)
        {
            var lockResult = _objectLockService.TryToUpdateLockForObject(SelectedAssay.Id);

            if (!lockResult.Successful)
            {
                ShowLostLockNotification(SelectedAssay);
                return;
            }

            EventAggregator.GetEvent<SaveAssayApprovalEvent>().Publish(new SaveAssayApprovalEventArguments(SelectedAssay.Id));

            SelectedAssay.HasBeenEdited = false;

            ReevaluateCommandsCanExecute();
            WorkflowLog(new RalsatraMessage(LogMessages.MessageKeys.Approval_Save, SelectedAssay.Name));
        }

        /// <summary>
        /// Requires an edited, valid, locked assay; a lost lock or invalid state disables saving.
        /// </summary>
        private Boolean OnSaveCommandCanExecute(EmptyCommandArgument parameter)
        {

            return SelectedAssay != null &&
                   SelectedAssay.HasBeenEdited &&
                   SelectedAssay.IsStateValid &&
                   SelectedAssay.CurrentUserHasLock;
        }

        /// <summary>
        /// Gets the release report data command.
        /// </summary>
        public RalsatraCommand ReleaseReportDataCommand { get; private set; }

        /// <summary>
        /// Refreshes the lock like OnSaveCommand. The result returns as ReleaseReportFinishedEvent,
        /// which closes the tab.
        /// </summary>
        private void OnReleaseReportDataCommand(EmptyCommandArgument parameter)
        {
            var lockResult = _objectLockService.TryToUpdateLockForObject(SelectedAssay.Id);

            if (!lockResult.Successful)
            {
                ShowLostLockNotification(SelectedAssay);
                return;
            }
            var args = new ReleaseReportEventArgs(SelectedAssay.Id);
            EventAggregator.GetEvent<ReleaseReportEvent>().Publish(args);
        }

        /// <summary>
        /// The session controller is resolved on each evaluation. Unlike Save, release does not
        /// require unsaved edits, but it does need samples to release and the ReleaseReports
        /// permission.
        /// </summary>
        private Boolean OnReleaseReportDataCommandCanExecute(EmptyCommandArgument parameter)
        {
            var permissionService = Container.Resolve<ISessionController>();

            return SelectedAssay != null &&
                   SelectedAssay.IsStateValid &&
                   SelectedAssay.HasSamplesToRelease &&
                   SelectedAssay.CurrentUserHasLock &&
                   permissionService.CurrentUserHasPermission(ActionId.ReleaseReports);
        }

        /// <summary>
        /// Gets the report data command.
        /// </summary>
        public RalsatraCommand ReportDataCommand { get; private set; }


        private void OnReportDataCommand(EmptyCommandArgument parameter)
        {
            // Subscribed before publishing so that a deleted-experiment notice from the report
            // flow closes those tabs; the handler unsubscribes itself, and an earlier report's one is dropped first.
            Container.Resolve<IEventAggregator>().GetEvent<CloseAssaysOfDeletedExperimentEvent>().Unsubscribe(OnCloseAssaysOfDeletedExperimentEvent);
            Container.Resolve<IEventAggregator>().GetEvent<CloseAssaysOfDeletedExperimentEvent>().Subscribe(OnCloseAssaysOfDeletedExperimentEvent);
            // Publishes the report only when the experiment still exists; otherwise the user is
            // told and that experiment's tabs are closed.
            if (IsExperimentExists(SelectedAssay.ExperimentName))
            {
                EventAggregator.GetEvent<ReportDataEvent>().Publish(new ReportDataEventArgs(SelectedAssay.Id));
            }
            else
            {
                IErrorDialogViewModel errorDialog = Container.Resolve<IErrorDialogViewModel>();
                RalsatraMessage message = new RalsatraMessage(MessageKeys.Archive_ExperimentRemoved_msg, SelectedAssay.ExperimentName);
                errorDialog.ShowError(message, Labels.ErrorCaption);
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys.Archive_AssayClosed_msg), Resources.Labels.AssayFilter_Information);
                CloseDeletedAssays(SelectedAssay.ExperimentName);
            }
        }

        /// <summary>
        /// Reflects the last CanReportDataChangedEvent for the selected assay.
        /// </summary>
        private Boolean OnReportDataCommandCanExecute(EmptyCommandArgument parameter)
        {
            return _canReportData;
        }

        /// <summary>
        /// Gets the export data command.
        /// </summary>
        public RalsatraCommand ExportDataCommand { get; private set; }
        /// <summary>
        /// GetExperimentList may itself show dialogs and close tabs; an empty result ends the
        /// command without any dialog or export.
        /// </summary>
        private void OnExportDataCommand(EmptyCommandArgument parameter)
        {
            RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment> experimentList = new RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment>();
            experimentList.Clear();

            experimentList.AddRange(GetExperimentList());
            if (experimentList.Count == 0)
                return;

            string busyDialogMsg = string.Empty;
            string msg1 = string.Empty;
            string path = string.Empty;
            string fileFilter = string.Empty;
            IExperimentExportService experimentExportService = Container.Resolve<IExperimentExportService>();
            ExperimentExportPayload experimentExportPayload = new ExperimentExportPayload();
            experimentExportPayload.ExperimentsToExport.Clear();
            experimentExportPayload.ExperimentsToExport.AddRange(experimentList);
            experimentExportPayload.AssayInExperimentInfoDictionary.Clear();
            // The assay info messages built by GetExperimentList travel with the payload.
            foreach (KeyValuePair<string, RalsatraMessage> assayInfo in _exprimentAssayInfomation)
            {
                experimentExportPayload.AssayInExperimentInfoDictionary.Add(assayInfo.Key, assayInfo.Value);
            }
            
            experimentExportPayload.SelectedExportType = SelectedExportTypeEnum;
            SetExportDataInformation(out busyDialogMsg, out fileFilter);          
            ISaveFileDialogViewModel saveDialog = Container.Resolve<ISaveFileDialogViewModel>();
            ISessionController sessionController = Container.Resolve<ISessionController>();
            // The remembered folder is chosen by session mode: one entry for user-defined test
            // mode and one for all other modes.
            if (sessionController.CurrentSession.Mode.Equals(ApplicationModes.UserDefinedTest))
            {
                path = _mruService.PathForExportedExperimentsForUDTMode;
            }
            else
            {
                path = _mruService.PathForExportedExperimentsForClosedMode;
            }

            // Single-experiment types use a save-file dialog whose default file name is the
            // experiment name, and remember the chosen file's directory.
            if (SelectedExportTypeEnum == ExperimentExportType.RGAM || SelectedExportTypeEnum == ExperimentExportType.RawData || SelectedExportTypeEnum == ExperimentExportType.ZipArchive)
            {
                if (experimentExportPayload.ExperimentsToExport.Count()!=0)
                {
                    if (saveDialog.ShowDialog(Labels.AssayView_DestinationPath, path, fileFilter, experimentExportPayload.ExperimentsToExport[0].Name) != MessageBoxResult.OK)
                    {
                        return;
                    }
                    experimentExportPayload.FilePathToSaveExperiment = saveDialog.SelectedPath;
                    msg1 = Path.GetDirectoryName(saveDialog.SelectedPath);
                }                
            }
            else if (SelectedExportTypeEnum == ExperimentExportType.AllRGAMFile || SelectedExportTypeEnum == ExperimentExportType.AllRawData || SelectedExportTypeEnum == ExperimentExportType.AllZipArchive)
            {
                if (saveDialog.ShowDialogToSelectDirectoryPath(Labels.AssayView_DestinationPath, path) != MessageBoxResult.OK)
                {
                    return;
                }
                experimentExportPayload.FilePathToSaveExperiment = saveDialog.SelectedPath;
                msg1 = saveDialog.SelectedPath;
            }

            // The path is stored under the entry that the read above picks.
            if (sessionController.CurrentSession.Mode.Equals(ApplicationModes.UserDefinedTest))
            {
                _mruService.PathForExportedExperimentsForUDTMode = msg1;
            }
            else
            {
                 _mruService.PathForExportedExperimentsForClosedMode = msg1;
            }

            // Subscribed before ExportAsync so completion cannot be missed; the busy dialog is
            // shown after the call starts.
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<ExperimentExportCompletedEvent>().Subscribe(OnExportOfExperimentCompleted);
            experimentExportService.ExportAsync(new ServiceHandle(), experimentExportPayload);
            _busyDialogViewModelHelper.Show(busyDialogMsg);
        }

        /// <summary>
        /// Picks the progress text and file filter for the pair each type belongs to. ZipArchive
        /// shares RGAM's progress text, and any other value leaves both empty.
        /// </summary>
        private void SetExportDataInformation(out string busyDialogMsg, out string fileTypeFilter)
        {
            busyDialogMsg = string.Empty;
            fileTypeFilter = string.Empty;
            if (SelectedExportTypeEnum == ExperimentExportType.RawData || SelectedExportTypeEnum == ExperimentExportType.AllRawData)
            {
                busyDialogMsg = Ident.ResultExplorer.Resources.Messages.RexFileExport_InProgress_msg;
                fileTypeFilter = Ident.ResultExplorer.Resources.Labels.AssayView_FilterPath;
            }
            else if (SelectedExportTypeEnum == ExperimentExportType.AllRGAMFile || SelectedExportTypeEnum == ExperimentExportType.RGAM)
            {
                busyDialogMsg = Ident.ResultExplorer.Resources.Messages.RGAMExperimentExport_Progress_Msg;
                fileTypeFilter = Ident.ResultExplorer.Resources.Labels.AssayViewFilterPath_RGAM;
            }
            else if (SelectedExportTypeEnum == ExperimentExportType.ZipArchive || SelectedExportTypeEnum == ExperimentExportType.AllZipArchive)
            {
                busyDialogMsg = Ident.ResultExplorer.Resources.Messages.RGAMExperimentExport_Progress_Msg;
                fileTypeFilter = Ident.ResultExplorer.Resources.Labels.AssayViewFilterPath_Archive;
            }
        }

        /// <summary>
        /// Gets a list of experiment to export.
        /// </summary>
        /// <returns>RalsatraObservableCollection<Experiment></returns>
        private RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment> GetExperimentList()
        {
            // Both info collections are cleared on each call so they describe only this export.
            RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment> experimentList = new RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment>();
            RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment> experimentListExportedWithoutVerivalid = new RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment>();
            _exprimentAssayInfomation.Clear();
            _notAccessibleExperimentAssayInfomation.Clear();

            // Single-experiment types export only the selected assay's experiment, and nothing if
            // it has been deleted.
            if (SelectedExportTypeEnum == ExperimentExportType.RawData || SelectedExportTypeEnum == ExperimentExportType.RGAM || SelectedExportTypeEnum == ExperimentExportType.ZipArchive)
            {
                if (SelectedAssay != null)
                {
                    var ex = GetExperiment(SelectedAssay);
                    if (ex != null)
                    {
                        experimentList.Add(ex);
                    }
                }
            }
            else
            {
                // For "All" types, AllRawData takes every experiment. The other types take only
                // assays whose VerifyLimitedExport is explicitly false and list the rest as not
                // accessible. For example, assay A in E1 with false and assay B in E2 with true
                // give E1 exported and E2 listed.
                foreach (AssayTO assay in AssayList)
                {
                    if (SelectedExportTypeEnum == ExperimentExportType.AllRawData || (assay.VerifyLimitedExport != null && !assay.VerifyLimitedExport.Value))
                        AddExperimentToList(experimentList, assay);
                    else
                        AddExperimentToList(experimentListExportedWithoutVerivalid, assay);
                }
            }
            foreach (var exp in experimentList)
            {
                        string _assays = string.Empty;
                        var msg = new RalsatraMessage(Messages.MessageKeys.ExperimentExport_ExperimentAssayName, exp.Name);
                        // Joins each assay's profile name followed by the experiment message with
                        // commas. Aggregate without a seed throws on an empty sequence, so each
                        // experiment needs at least one assay.
                        _assays = exp.Assays.Select(c => c.ProfileName + msg.ToStringUI()).Aggregate((a, b) => a + "," + b).ToString();
                // Keyed by experiment name; names are unique because AddExperimentToList skips
                // duplicates.
                _exprimentAssayInfomation.Add(exp.Name, new RalsatraMessage(Messages.MessageKeys.ExperimentExport_Assay_ExperimentInfo, _assays));
            }
            foreach (var exp in experimentListExportedWithoutVerivalid)
            {
                string _assays = string.Empty;
                var msg = new RalsatraMessage(Messages.MessageKeys.ExperimentExport_ExperimentAssayName, exp.Name); 
                _assays = exp.Assays.Select(c => c.ProfileName + msg.ToStringUI()).Aggregate((a, b) => a + "," + b).ToString();
                      
                _notAccessibleExperimentAssayInfomation.Add(new RalsatraMessage(Messages.MessageKeys.ExperimentExport_Assay_ExperimentInfo, _assays));
            }

            return experimentList;
        }
        /// <summary>
        /// Adds an experiment once per name, and only if it still exists.
        /// </summary>
        private void AddExperimentToList(RalsatraObservableList<Ident.ObjectModel.Experiments.Experiment> experimentList, AssayTO assay)
        {
            if (experimentList.ToList().Where(exp => exp.Name == assay.ExperimentName).Count() == 0 && IsExperimentExists(assay.ExperimentName))
            {
                Ident.ObjectModel.Experiments.Experiment ex = GetExperiment(assay);
                experimentList.Add(ex);
            }
        }

        /// <summary>
        /// Loads the experiment by name inside a unit of work and transaction and returns a deep
        /// clone without persistence information, which is what leaves the using blocks.
        /// </summary>
        private Ident.ObjectModel.Experiments.Experiment GetExperiment(AssayTO assay)
        {
            Ident.ObjectModel.Experiments.Experiment exp;
            if (IsExperimentExists(assay.ExperimentName))
            {
                using (IUnitOfWork unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    using (unitOfWork.StartTransaction())
                    {
                        exp = Container.Resolve<IExperimentRepository>().GetByNamePrefetched(assay.ExperimentName).DeepCloneWithoutPersistenceInformation();
                    }
                }
            }
            else
            {
                // A missing experiment shows an error and an information dialog, closes its tabs
                // and returns null.
                IErrorDialogViewModel errorDialog = Container.Resolve<IErrorDialogViewModel>();
                RalsatraMessage experimentdeleted = new RalsatraMessage(ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg, SelectedAssay.ExperimentName);
                errorDialog.ShowError(experimentdeleted, Resources.Labels.ErrorCaption);
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys.Archive_AssayClosed_msg), Resources.Labels.AssayFilterResult_ImportExperiment);
                CloseDeletedAssays(assay.ExperimentName);
                return null;
            }
            return exp;
        }


        /// <summary>
        /// Besides returning the result, this updates the support package flag, the export type
        /// selector state and DisplayTooltip. Without a selection it returns true, and each
        /// evaluation queries the repository.
        /// </summary>
        private Boolean OnExportDataCommandCanExecute(EmptyCommandArgument parameter)
        {            bool result = true;
            if (SelectedAssay != null)
            {
                var experimentPath = SelectedAssay.ExperimentName;
                using (Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    result = Container.Resolve<IExperimentRepository>().CanBeExported(experimentPath);
                }
            }
            _isCreateSupportPackageEnabled = result;
            IsExportTypeEnabled = result;
            OnPropertyChanged(()=>DisplayTooltip);
            return result;
        }

        /// <summary>
        /// For each assay, VerifyLimitedExport becomes true as soon as any assay in its experiment
        /// has a Validated profile, and stays false otherwise. For example, profiles in states
        /// Validated and Draft give true.
        /// </summary>
        private void EvaluateAssaySupportExport()
        {
            var experimentRepository = Container.Resolve<IExperimentRepository>();
            var assayProfileRepository = Container.Resolve<IAssayProfileRepository>();
            foreach (AssayTO assay in AssayList)
            {
                assay.VerifyLimitedExport = false;
                using (Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    foreach (var x in experimentRepository.GetByAssay(assay).Assays)
                    {
                        if (x != null)
                        {
                            if (assayProfileRepository.GetByNameVersionAndMode(x.AssayProfileKey).ActivationState == ActivationState.Validated)
                            {
                                assay.VerifyLimitedExport = true;
                                break;
                            }
                        }
                    }                        
                }
            }
        }

        /// <summary>
        /// Unsubscribes and closes the busy dialog first. Persistence errors are rethrown; other
        /// errors are shown, then the success and failure summaries follow.
        /// </summary>
        private void OnExportOfExperimentCompleted(ExperimentExportCompletedArgs args)
        {
            Container.Resolve<IEventAggregator>().GetEvent<ExperimentExportCompletedEvent>().Unsubscribe(OnExportOfExperimentCompleted);
            _busyDialogViewModelHelper.Close();
            if (args.Error != null && args.Error.IsOrContainsExceptionOfType<PersistenceException>())
            {
                throw new PersistenceException(new FixedValueRalsatraMessage(Ident.ResultExplorer.Resources.TechnicalMessages.Persistence_Error), args.Error);
            }
            if (args.Error != null)
            {
                Container.Resolve<IErrorDialogViewModel>().ShowError(args.Error.MessageWrapper, Ident.ResultExplorer.Resources.Labels.ErrorCaption);
            }
            if (args.InformationSuccessFullExperiment.Count > 0)
            {
                var completionDialog = new JoinedRalsatraMessage();
                string successfullExport = null;

                // Each entry is prefixed with a comma, so successes "a" and "b" build ",a,b".
                foreach (var Items in args.InformationSuccessFullExperiment)
                {
                    successfullExport += ",";
                    successfullExport += Items.ToStringUI();
                }
                var msg = new RalsatraMessage(Ident.ResultExplorer.Resources.Messages.MessageKeys.ExperimentExport_Success_Information, successfullExport);
                completionDialog.AppendMessage(msg);
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(completionDialog, Ident.ResultExplorer.Resources.Labels.AssayView_Information, false, Formatter.FormatLine);
            }
            // Failures from the service and experiments left out by GetExperimentList are reported
            // together in one dialog, preceded by a comma separator when a success dialog was also
            // shown.
            if (args.InformationFailedExperiment.Count > 0 || _notAccessibleExperimentAssayInfomation.Count>0)
            {
                var errorDialog = new JoinedRalsatraMessage();
                if (args.InformationSuccessFullExperiment.Count > 0)
                {
                    errorDialog.AppendMessage(new FixedValueRalsatraMessage(","));
                }

                string failedExport = null;
                foreach (var failedItem in args.InformationFailedExperiment)
                {
                    failedExport += ",";
                    failedExport += failedItem.ToStringUI();
                }
                foreach (RalsatraMessage failedItem in _notAccessibleExperimentAssayInfomation)
                {
                    failedExport += ",";
                    failedExport += failedItem.ToStringUI();
                }
                var msg2 = new RalsatraMessage(Ident.ResultExplorer.Resources.Messages.MessageKeys.ExperimentExport_Failed_Information, failedExport);
                errorDialog.AppendMessage(msg2);
                Container.Resolve<IErrorDialogViewModel>().ShowError(errorDialog, Ident.ResultExplorer.Resources.Labels.ErrorCaption,false, Formatter.FormatLine);
                
            }
        }
        

        /// <summary>
        /// Only Archive queries the repository by name; every other environment assumes the
        /// experiment exists.
        /// </summary>
        private bool IsExperimentExists(string experimentName)
        {
            if (IsArchive)
            {
                Ident.ObjectModel.Experiments.Experiment _experiment = null;
                using (Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    _experiment = Container.Resolve<IExperimentRepository>().GetByName(experimentName);
                    return _experiment != null;
                }
            }
            return true;
        }
        #endregion

        #region commands

        /// <summary>
        /// Approval gets release, save and close, save and reset; Archive gets report and export;
        /// close, close all and support package exist in both. Commands of the other environment
        /// stay null.
        /// </summary>
        private void CreateLocalCommands()
        {
            if (IsApproval)
            {
                ReleaseReportDataCommand = new RalsatraCommand(this, OnReleaseReportDataCommand, OnReleaseReportDataCommandCanExecute);
                SaveAndCloseCommand = new RalsatraCommand(this, OnSaveAndCloseCommand, OnSaveAndCloseCommandCanExecute);
                SaveCommand = new RalsatraCommand(this, OnSaveCommand, OnSaveCommandCanExecute);
                ResetCommand = new RalsatraCommand(this, OnResetCommand, OnResetCommandCanExecute);
            }
            else if (IsArchive)
            {
                ReportDataCommand = new RalsatraCommand(this, OnReportDataCommand, OnReportDataCommandCanExecute);
                ExportDataCommand = new RalsatraCommand(this, OnExportDataCommand, OnExportDataCommandCanExecute);
            }

            CloseCommand = new RalsatraCommand(this, OnCloseCommand, OnCloseCommandCanExecute);
            CloseAllAssaysCommand = new RalsatraCommand(this, OnCloseAllAssaysCommand, OnCloseAllAssaysCommandCanExecute);
            CreateSupportPackageCommand = new RalsatraCommand(this, OnCreateSupportPackageCommand, OnCreateSupportPackageCommandCanExecute); 
        }

        /// <summary>
        /// Reevaluates the commands.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            // Nothing beyond the base runs without a selection, and only commands created for the
            // current environment are re-queried. CloseAllAssaysCommand is never re-queried here.
            base.ReevaluateCommandsCanExecute();

            if (SelectedAssay != null)
            {
                if (IsApproval)
                {
                    ReleaseReportDataCommand.RaiseCanExecuteChanged();
                    SaveAndCloseCommand.RaiseCanExecuteChanged();
                    SaveCommand.RaiseCanExecuteChanged();
                    ResetCommand.RaiseCanExecuteChanged();
                    CreateSupportPackageCommand.RaiseCanExecuteChanged();
                }
                else if (IsArchive)
                {
                    ExportDataCommand.RaiseCanExecuteChanged();
                    ReportDataCommand.RaiseCanExecuteChanged();
                }
                CloseCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Adds a single unsaved-changes dialog entry however many assays are edited; for example,
        /// three edited assays still produce one entry.
        /// </summary>
        private void OnPersistenceCheck(PersistenceCheckEventArgs eventargs)
        {
            if (IsApproval)
            {
                var changedAssays = _assayList.Where(assayTO => assayTO.HasBeenEdited).Count();
                if (changedAssays > 0)
                {
                    eventargs.AddDialog(Resources.Labels.Approval_UnsavedChangesTitle);
                }
            }

        }

        #endregion
    }
}
