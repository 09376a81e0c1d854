using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using NHibernate;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Dialogs;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Files;
using Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Ident.Infrastructure;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.Exceptions;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.Infrastructure.Utility;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Experiments;
using Ident.ObjectModel.Profiles.Assay;
using Ident.PersistenceAccess.Repositories;
using Ident.ResultExplorer.Dialogs.ArchiveEnvironment;
using Ident.ResultExplorer.Events;
using Ident.ResultExplorer.Events.ExperimentImport;
using Ident.ResultExplorer.Resources;
using Ident.ResultExplorer.Services.ExperimentImport;
using Ident.ResultExplorer.TransferObjects;
using AssayTO = Ident.Infrastructure.TransferObjects.AssayTO;

namespace Ident.ResultExplorer.Dialogs.Common.ResultView
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063", Justification = "TK: The IDisposable interface is implemented in the base class.")]
    public class AssayFilterResultViewModel : ViewModelBase, IAssayFilterResultViewModel
    {
        #region Fields
        /// <summary>
        /// Filled by the view. The select, deselect and invert commands act on the assays in it
        /// that also appear in the current result.
        /// </summary>
        private readonly List<AssayTO> selectedCells;
        private readonly IMostRecentlyUsedService mostRecentlyUsedService;
        private readonly IEventAggregator eventAggregator;
        private IBusyDialogViewModel busyDialogController;
        private DataGridCollectionView filterResultCollectionView;
        private ISystemConstantsService systemConstantsService;
        /// <summary>
        /// Never null after construction, because DisplayAssayList replaces null with an empty
        /// list.
        /// </summary>
        private IList<AssayTO> lvQueriedAssays;
        private bool resultsAvailable;
        private bool showMenuItem;
        private bool importEnvironment;
        private bool filterResultHasImportedExperiments;
        private bool isSelectAllAssaysCheckBoxDirty;
        private AssayFilterUpdatedEventArguments filterUpdatedEventArgs;

        private RalsatraCommand importExperimentCommand;
        private RalsatraCommand openAssayViewCommand;
        private RalsatraCommand removeExperimentsCommand;
        private RalsatraCommand selectExperimentCommand;
        private RalsatraCommand deselectExperimentCommand;
        private RalsatraCommand invertSelectionCommand;
        private Environmental? environment;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AssayFilterResultViewModel" /> class.
        /// </summary>
        /// <param name="container"><see cref="IUnityContainer"/> to resolve dependencies</param>
        /// <param name="eventAggregator"><see cref="IEventAggregator"/> to subscribe and publish events.</param>
        /// <param name="systemConstantsService">Query for system constants</param>
        /// <param name="mostRecentlyUsedService">The most recently used service.</param>
        public AssayFilterResultViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            ISystemConstantsService systemConstantsService,
            IMostRecentlyUsedService mostRecentlyUsedService)
            : base(container)
        {
            // IMPORTANT: base container must have been initialized at this point
            lvQueriedAssays = new List<AssayTO>();
            // Starts as true with an empty list.
            resultsAvailable = true;
            showMenuItem = true;

            // Commands must exist before anything calls ReevaluateCommandsCanExecute, which
            // dereferences OpenAssayViewCommand and RemoveExperimentsCommand.
            CreateLocalCommands();

            DisplayName = StringConstants.AssayFilterResultViewModel_ViewTitle;

            this.eventAggregator = eventAggregator;
            this.systemConstantsService = systemConstantsService;
            this.mostRecentlyUsedService = mostRecentlyUsedService;

            selectedCells = new List<AssayTO>();
            // One busy dialog is resolved here and reused for every import: shown when an import
            // starts, closed on completion.
            busyDialogController = container.Resolve<IBusyDialogViewModel>();
        }
        #endregion

        /// <summary>
        /// Called when [prepare].
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            var threadOption = ThreadOption.UIThread;

            this.eventAggregator.GetEvent<AssayFilterResultEvent>()
                .Subscribe(OnAssayFilterResultArrived, threadOption, false, args => args.Environment == Environment.Value);

            this.eventAggregator.GetEvent<AssayFilterUpdatedEvent>()
                .Subscribe(OnAssayFilterUpdated, threadOption, false, args => args.Environment == Environment.Value);
        }

        /// <summary>
        /// Called when [release].
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();

            this.eventAggregator.GetEvent<AssayFilterResultEvent>().Unsubscribe(OnAssayFilterResultArrived);
            this.eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Unsubscribe(OnAssayFilterUpdated);
        }

        #region Public Properties

        /// <summary>
        /// Property to show selected assays across views.
        /// </summary>
        public List<AssayTO> SelectedCells
        {
            get
            {
                return selectedCells;
            }
        }

        /// <summary>
        /// Gets the assay filter result collection view.
        /// </summary>
        /// <value>The assay filter result collection view.</value>
        public DataGridCollectionView FilterResultCollectionView
        {
            get
            {
                return filterResultCollectionView;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is assay filter result visible.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is assay filter result visible; otherwise, <c>false</c>.
        /// </value>
        public bool ResultsAvailable
        {
            get { return resultsAvailable; }
            private set
            {
                if (resultsAvailable != value)
                {
                    resultsAvailable = value;
                    OnPropertyChanged("ResultsAvailable");
                }
            }
        }

        public bool? SelectAllAssaysCheckBox
        {
            get
            {
                bool? state = false;
                // Empty result gives false. Otherwise, none selected gives false, some give null
                // (indeterminate) and all give true. For example, 3 of 5 selected yields null.
                if (lvQueriedAssays.Count > 0)
                {
                    var selected = lvQueriedAssays.Where(assay => assay.IsSelected).Count();

                    if (selected == 0)
                    {
                        state = false;
                    }
                    else if (selected < lvQueriedAssays.Count)
                    {
                        state = null;
                    }
                    else if (selected == lvQueriedAssays.Count)
                    {
                        state = true;
                    }
                }

                return state;
            }

            //switches between the states.
            set
            {
                // A caller sets IsSelectAllAssaysCheckBoxDirty to make exactly one following write
                // from the binding a no-op; the flag clears itself on that write.
                if (IsSelectAllAssaysCheckBoxDirty)
                {
                    IsSelectAllAssaysCheckBoxDirty = false;
                    return;
                }

                // The indeterminate state (null) is treated as "deselect all", so clicking a
                // partly filled box clears the selection.
                var active = value ?? false;

                // select only those, which are able to be selected
                if (IsApprovalEnvironment)
                {
                    // In approval, locked assays and assays whose run failed keep their state, and
                    // in archive, assays with an outdated plugin do. So "select all" can end with
                    // the getter still reporting null.
                    foreach (var assay in lvQueriedAssays.Where(a => !a.IsLocked))
                    {
                        if (assay.FailedFlag != AssayFailedFlag.AssayRunFailed)
                        {
                            assay.IsSelected = active;
                        }
                    }
                }
                else
                {
                    foreach (var assay in lvQueriedAssays.Where(a => !a.IsPluginOutdated))
                    {
                        assay.IsSelected = active;
                    }
                }
                OnPropertyChanged("SelectAllAssaysCheckBox");
                ReevaluateCommandsCanExecute();
            }
        }

        public bool IsSelectAllAssaysCheckBoxDirty
        {
            get { return isSelectAllAssaysCheckBoxDirty; }
            set { isSelectAllAssaysCheckBoxDirty = value; }
        }

        public bool IsSelectAllAssaysEnabled
        {
            get
            {
                return lvQueriedAssays != null && lvQueriedAssays.Count > 0;
            }
        }

        public string OpenAssayViewCommandText
        {
            get
            {
                if (Environment.Value == Environmental.Approval)
                {
                    return Labels.AssayFilterResult_btnStartApproval;
                }

                if (Environment.Value == Environmental.Archive)
                {
                    return Labels.AssayFilterResult_btnShowAssays;
                }

                // Only approval and archive have a button text; any other environment throws
                // NotSupportedException.
                throw new System.NotSupportedException(
                    StringFormatter.Format(CultureInfo.CurrentCulture,
                                           ErrorMessages.AssayFilterResult_EnvironmentNotSupported_msg,
                                        Environment.Value));
            }
        }

        public bool IsMenuItemEnabled
        {
            get
            {
                return showMenuItem;
            }
            set
            {
                if (showMenuItem != value)
                {
                    showMenuItem = value;
                    OnPropertyChanged("IsMenuItemEnabled");
                }
            }
        }

        public bool IsApprovalEnvironment
        {
            get
            {
                // Comparing the nullable directly gives false when no environment is set.
                // IsArchiveEnvironment and OpenAssayViewCommandText use Value instead, and throw
                // in that case.
                importEnvironment = Environment == Environmental.Approval ? true : false;
                return importEnvironment;
            }
        }

        public bool FilterResultHasImportedExperiments
        {
            get
            {
                return filterResultHasImportedExperiments;
            }
            set
            {
                if (filterResultHasImportedExperiments != value)
                {
                    filterResultHasImportedExperiments = value;
                    OnPropertyChanged("FilterResultHasImportedExperiments");
                }
            }
        }

        public bool IsArchiveEnvironment
        {
            get
            {
                return Environment.Value == Environmental.Archive;
            }
        }

        /// <summary>
        /// Gets import experiment command
        /// </summary>
        public RalsatraCommand ImportExperimentCommand
        {
            get { return importExperimentCommand; }
            private set { importExperimentCommand = value; }
        }

        /// <summary>
        /// Gets open view for started (approval) or closed (archive) assays
        /// </summary>
        public RalsatraCommand OpenAssayViewCommand
        {
            get { return openAssayViewCommand; }
            private set { openAssayViewCommand = value; }
        }

        /// <summary>
        /// Gets open view for removing experiments
        /// </summary>
        public RalsatraCommand RemoveExperimentsCommand
        {
            get { return removeExperimentsCommand; }
            private set { removeExperimentsCommand = value; }
        }

        /// <summary>
        /// Gets select experiment command
        /// </summary>
        public RalsatraCommand SelectExperimentCommand
        {
            get { return selectExperimentCommand; }
            private set { selectExperimentCommand = value; }
        }

        /// <summary>
        /// Gets deselect experiment command
        /// </summary>
        public RalsatraCommand DeselectExperimentCommand
        {
            get { return deselectExperimentCommand; }
            private set { deselectExperimentCommand = value; }
        }

        /// <summary>
        /// Gets invert selection command
        /// </summary>
        public RalsatraCommand InvertSelectionCommand
        {
            get { return invertSelectionCommand; }
            private set { invertSelectionCommand = value; }
        }

        /// <summary>
        /// Gets active environment
        /// </summary>
        public Environmental? Environment
        {
            get { return environment; }
            private set { environment = value; }
        }
        #endregion
        #region
        /// <summary>
        /// Initializes the filter with a filter request
        /// </summary>
        /// <param name="environment"><see cref="Environmental"/>filter call environment</param>
        /// <param name="filter"><see cref="AssayFilterTO"/> filter object</param>
        public void Initialize(Environmental environment, AssayFilterTO filter)
        {
            Environment = environment;

            // Only the first call stores filter arguments; later calls change only Environment.
            // From then on OnAssayFilterUpdated replaces them. These arguments are what import and
            // removal republish to rerun the query.
            if (filterUpdatedEventArgs == null)
            {
                // If the initialize call comes from the overview page this route will reinitialize the filter when switching environment via simple button navigation or restore from backup.
                // If the initialize call comes from the filter page this route will publish an update with the given environment.
                // This approach keeps control about filters either, if they are initialized or changed.
                this.filterUpdatedEventArgs = new AssayFilterUpdatedEventArguments(filter, environment);
            }
        }

        private void OnAssayFilterUpdated(AssayFilterUpdatedEventArguments args)
        {
            // Results stay unavailable until the matching result event arrives; DisplayAssayList
            // sets this back to true.
            ResultsAvailable = false;
            FilterResultHasImportedExperiments = false;
            // The stored arguments keep their own copy of the filter, so later edits to the
            // published filter do not change what is republished after import or removal.
            filterUpdatedEventArgs = new AssayFilterUpdatedEventArguments(args.FilterTO.DeepClone(), args.Environment, args.InformIfNoMatchesFound);
            // Handlers are detached before the list is cleared, or they would stay attached to
            // assays no longer shown. DisplayAssayList keeps the list it is given, so Clear
            // empties that same list instance.
            UnsubscribePropertyChanged(); lvQueriedAssays.Clear();
            filterResultCollectionView = new DataGridCollectionView(lvQueriedAssays);
            OnPropertyChanged("FilterResultCollectionView");
            OnPropertyChanged("IsSelectAllAssaysEnabled");
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [assay filter result arrived].
        /// </summary>
        /// <param name="args"><see cref="AssayFilterResultEventArguments"/></param>
        private void OnAssayFilterResultArrived(AssayFilterResultEventArguments args)
        {
            int count = 0;
            var messageBoxResult = MessageBoxResult.OK;

            if (args.Error != null)
            {
                // An error from the background query is rethrown here on the UI thread.
                throw new RalsatraException(new RalsatraMessage(TechnicalMessages.MessageKeys.AssayFilterBackgroundError), args.Error);
            }

            // Two separate warnings: an unrestricted result above the warning size, and a result
            // the query restricted to the maximum size. If neither applies, messageBoxResult stays
            // OK and the list is shown without asking.
            if (!args.WasRestricted &&
                args.AssayList != null &&
                args.AssayList.Count > systemConstantsService.AssaysForApprovalAndArchiveWarningQuerySize)
            {
                // Warn user if that occurs. Maybe the user do not wait at all and goes to result
                // view or even into a history view. These kind of user interface will be slower
                // cause of a huge amount of cell to add.
                var message = new RalsatraMessage(Messages.MessageKeys.AssayFilter_SlowUIDisplayLimitReached, systemConstantsService.AssaysForApprovalAndArchiveWarningQuerySize);
                messageBoxResult = Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(message, Labels.AssayFilter_Confirmation);
            }
            else if (args.WasRestricted)
            {
                // Warn user if that occurs. Maybe the user do not wait at all and goes to result
                // view or even into a history view. These kind of user interface will be slower
                // cause of a huge amount of cell to add.
                var message = new RalsatraMessage(Messages.MessageKeys.AssayFilter_ToManyResults, systemConstantsService.GetAssaysForApprovalAndArchiveMaxQuerySize);

                messageBoxResult = Container.Resolve<IConfirmationDialogViewModel>().ShowConfirmation(message, Labels.AssayFilter_Confirmation);
            }

            // Cancelling either warning shows an empty list, and count 0 is then published below.
            if (messageBoxResult == MessageBoxResult.Cancel)
            {
                DisplayAssayList(new List<AssayTO>());
            }
            else
            {
                DisplayAssayList(args.AssayList);
                count = lvQueriedAssays.Count;

                // The no-match message appears only if the requester asked for it. Only otherwise,
                // and only outside approval, can imported experiments be flagged.
                if (FilterResultCollectionView.IsEmpty && args.InformIfNoMatchesFound)
                {
                    RalsatraMessage message = new RalsatraMessage(Messages.MessageKeys.AssayFilter_NoResultsMessage);
                    Container.Resolve<IInformationDialogViewModel>().ShowInformation(message, Labels.AssayFilter_Information);
                }
                else if (!IsApprovalEnvironment && count > 0)
                {
                    // in archive only one this is possible because of double check before
                    if (lvQueriedAssays.Where(assay => assay.Status == AssayStatus.Imported).Count() > 0)
                    {
                        // This is the only place the flag becomes true. OnAssayFilterUpdated
                        // resets it, and the remove command depends on it.
                        FilterResultHasImportedExperiments = true;
                    }
                }
            }

            // Published even on cancel or an empty result, carrying the environment from the
            // event.
            eventAggregator.GetEvent<AssayFilterSelectionEvent>().Publish(new AssayFilterSelectionEventArguments(count, args.Environment));
        }

        /// <summary>
        /// Displays the assay list.
        /// </summary>
        /// <param name="list">The <see cref="AssayTO" /> list.</param>
        private void DisplayAssayList(IList<AssayTO> list)
        {
            // Handlers are detached from the old list before it is replaced, and attached to the
            // new one. A null list becomes an empty one, so Count and the LINQ queries never see
            // null.
            UnsubscribePropertyChanged();
            lvQueriedAssays = list ?? new List<AssayTO>();
            SubscribePropertyChanged();

            filterResultCollectionView = new DataGridCollectionView(lvQueriedAssays);

            filterResultCollectionView.SortDescriptions.Add(new SortDescription(PropertyHelper.GetPropertyName<AssayTO>(c => c.ExperimentName), ListSortDirection.Ascending));

            // RunDateString holds text. This item property types it as DateTime with its own
            // comparer, so sorting that column is chronological rather than by character order.
            var prop = new DataGridItemProperty(PropertyHelper.GetPropertyName<AssayTO>(c => c.RunDateString), typeof(DateTime));
            prop.SortComparer = new DateTimeStringComparer();

            for (int i = 0; i < filterResultCollectionView.ItemProperties.Count; ++i)
            {
                string name = filterResultCollectionView.ItemProperties[i].Name;

                // Check to see if the current entry in the Columns collection contains information
                // on the RunDateString field by comparing the name properties.
                if (name == PropertyHelper.GetPropertyName<AssayTO>(column => column.RunDateString))
                {
                    // Only the RunDateString entry is swapped; every other item property is left
                    // as generated.
                    filterResultCollectionView.ItemProperties[i] = prop;
                }
            }

            OnPropertyChanged("FilterResultCollectionView");
            OnPropertyChanged("IsSelectAllAssaysEnabled");
            ReevaluateCommandsCanExecute();

            // Set last, after the view, the select-all enablement and the command states are all
            // updated.
            ResultsAvailable = true;
        }

        /// <summary>
        /// Handles the <see cref="RalsatraCommand" /> event.
        /// </summary>
        /// <param name="obj">The command argument.</param>
        /// <requirements>FR_IG_03_02_02_01</requirements>
        private void OnOpenAssayViewCommand(EmptyCommandArgument obj)
        {
            // Selected assays are passed on sorted by experiment name.
            var values = lvQueriedAssays.Where(assay => assay.IsSelected).OrderBy(assay => assay.ExperimentName).ToList();

            eventAggregator.GetEvent<AssayViewRequestedEvent>().Publish(new AssayViewRequestedEventArguments(values, false, Environment.Value));
        }

        /// <summary>
        /// Handles the <see cref="RalsatraCommand" /> event.
        /// </summary>
        /// <param name="obj">The command argument.</param>
        /// <requirements>FR_IG_03_02_02_01</requirements>
        private bool OnOpenAssayViewCommandCanExecute(EmptyCommandArgument obj)
        {
            if (lvQueriedAssays != null)
            {
                return lvQueriedAssays.Where(assay => assay.IsSelected).Count() > 0;
            }
            return false;
        }

        /// <summary>
        /// Handles the <see cref="RalsatraCommand" /> event.
        /// </summary>
        /// <param name="obj">The command argument.</param>
        private void OnImportExperimentCommand(EmptyCommandArgument obj)
        {
            ImportExperiment();
        }

        /// <summary>
        /// Imports the experiment.
        /// </summary>
        private void ImportExperiment()
        {
            var sessionController = Container.Resolve<ISessionController>();
            var path = SetExperimentPath(sessionController);
            var mode = sessionController.CurrentSession.Mode;

            var openFileDialog = Container.Resolve<IOpenFileDialogViewModel>();
            // Any result other than OK leaves without changes; this is also how the repeated
            // import prompts end.
            if (openFileDialog.ShowDialog(Labels.ExperimentImportOpenDialog_Headline_lbl, path, Labels.ExperimentImportExport_IGAM_Filter) != MessageBoxResult.OK)
            {
                return;
            }

            // The chosen folder is remembered before the file is validated, so it is kept even if
            // the import later fails.
            ExperimentImportPath(sessionController, openFileDialog);

            // LoadExperiment returns null on any load failure. Then the profile checks below are
            // skipped, and reading the file is left to DeserializeExperiment.
            var experimentDocument = LoadExperiment(openFileDialog);

            var assayProfileRepository = Container.Resolve<IAssayProfileRepository>();

            IList<RalsatraMessageBase> messageBaseExperimentImportErrorMessage = new List<RalsatraMessageBase>();
            CultureInfo formatProvider = CultureInfo.CurrentCulture;
            AssayProfileKey key = null;

            int countAssayProfileNotInDatabase = 0;
            string missingAssayProfileAsString = string.Empty;

            if (experimentDocument != null)
            {
                var nodes = experimentDocument.GetElementsByTagName(@"Ident.ObjectModel.Experiments.Assay");
                List<string> asayProfileList = new List<string>();

                foreach (XmlNode node in nodes)
                {
                    // GetAssayProfileKey ignores the key passed in and always builds a new one
                    // from the node.
                    key = GetAssayProfileKey(formatProvider, key, node);

                    // Check for correct application mode
                    if (key.ApplicationMode != mode)
                    {
                        var appModeMismatch = new RalsatraMessage(ErrorMessages.MessageKeys.ExperimentImportService_ApplicationMode_Mismatch, mode.DisplayName, key.ApplicationMode.DisplayName);
                        var exception = new RalsatraMessage(ErrorMessages.MessageKeys.ExperimentImportService_ImportFailed_ExceptionOccured, openFileDialog.SelectedPath, appModeMismatch);
                        if (Container.Resolve<IErrorDialogViewModel>().ShowError(exception, Messages.ExperimentImportError_Headline) == MessageBoxResult.OK)
                        {
                            ImportExperiment();
                            return;
                        }
                    }

                    // A unit of work is opened per assay node, only for the profile lookup.
                    using (Container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        if (assayProfileRepository.GetByNameVersionAndMode(key) == null)
                        {
                            ++countAssayProfileNotInDatabase;
                            // Name and version are appended as a pair, and the joined text is
                            // rebuilt each time. For example, missing profiles A and B give "A
                            // <version of A> B <version of B>".
                            asayProfileList.Add(key.AssayProfileName);
                            asayProfileList.Add(key.AssayProfileVersion.ToString());
                            missingAssayProfileAsString = string.Join(" ", asayProfileList);
                        }
                    }
                }
            }

            // OK on the error restarts the import from the file dialog.
            if (countAssayProfileNotInDatabase > 0)
            {
                if (ShowExperimentImportErrorMessageAssayProfileNotInDatabase(messageBaseExperimentImportErrorMessage, missingAssayProfileAsString) == MessageBoxResult.OK)
                {
                    ImportExperiment();
                    return;
                }
            }

            try
            {
                // Check for existence
                var experiment = DeserializeExperiment(openFileDialog);
                var experimentRepository = Container.Resolve<IExperimentRepositoryProxy>();
                using (Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    // Names are compared ignoring case. An existing experiment needs confirmation
                    // through the warning before the import starts.
                    var experimentDB = experimentRepository.GetByNameIgnoreCase(experiment.Name);
                    if (experimentDB == null)
                    {
                        StartExperimentImport(openFileDialog.SelectedPath);
                    }
                    else if (Container.Resolve<IWarningDialogViewModel>().ShowWarning(new RalsatraMessage(Messages.MessageKeys.ExperimentImportWarning_Text_msg, experiment.Name), Labels.ExperimentImport_Warning) == MessageBoxResult.OK)
                    {
                        StartExperimentImport(openFileDialog.SelectedPath);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (XmlSerializationServiceException ex)
            {
                ShowExperimentImportErrorMessage(ex);
                ImportExperiment();
            }
        }

        private Experiment DeserializeExperiment(IOpenFileDialogViewModel openFileDialog)
        {
            var xmlSerializationService = Container.Resolve<IXmlSerializationService>();

            return xmlSerializationService.Deserialize<Experiment>(openFileDialog.SelectedPath, false, false);
        }

        private MessageBoxResult ShowExperimentImportErrorMessageAssayProfileNotInDatabase(IList<RalsatraMessageBase> messageBaseExperimentImportErrorMessage, string combineAssayProfileInformation)
        {
            messageBaseExperimentImportErrorMessage.Add(
                new RalsatraMessage(
                ErrorMessages.MessageKeys.ExperimentImportService_ImportFailed_AssayProfileNotInDatabase, combineAssayProfileInformation));

            CompositeRalsatraMessage compositeError = new CompositeRalsatraMessage(messageBaseExperimentImportErrorMessage);

            return Container.Resolve<IErrorDialogViewModel>().ShowError(
                compositeError, Messages.ExperimentImportError_Headline);
        }

        private void ShowExperimentImportErrorMessage(XmlSerializationServiceException ex)
        {
            this.GetLogger().Log(RalsatraLogCategory.Error, ex);
            Container.Resolve<IErrorDialogViewModel>().ShowError(ex.MessageWrapper, Messages.ExperimentImportError_Headline);
        }

        /// <summary>
        /// Gets the assay profile key.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <param name="key">The key.</param>
        /// <param name="assay">The assay.</param>
        /// <returns>Assay profile key</returns>
        private static AssayProfileKey GetAssayProfileKey(CultureInfo formatProvider, AssayProfileKey key, XmlNode assay)
        {
            // A node without an AssayProfileName attribute throws NullReferenceException. Version
            // parts are read from the first child of AssayProfileVersion, and non-numeric text
            // throws FormatException. Both propagate out of ImportExperiment uncaught.
            string name = assay.Attributes["AssayProfileName"].Value;
            RalsatraVersion version = new RalsatraVersion();
            ApplicationMode mode = null;

            foreach (XmlNode item in assay.ChildNodes)
            {
                if (item.Name == "AssayProfileVersion")
                {
                    version.MaintenanceVersion = Convert.ToInt32(item.ChildNodes[0].Attributes["MaintenanceVersion"].Value, formatProvider);
                    version.MajorVersion = Convert.ToInt32(item.ChildNodes[0].Attributes["MajorVersion"].Value, formatProvider);
                    version.MinorVersion = Convert.ToInt32(item.ChildNodes[0].Attributes["MinorVersion"].Value, formatProvider);
                }

                // Without an ApplicationMode child, mode stays null in the key.
                if (item.Name == "ApplicationMode")
                {
                    mode = new ApplicationMode(item.ChildNodes[0].Attributes["Name"].Value, item.ChildNodes[0].Attributes["DisplayName"].Value);
                }
            }

            key = new AssayProfileKey(name, version, mode);
            return key;
        }

        /// <summary>
        /// Loads the experiment.
        /// </summary>
        /// <param name="openFileDialog">The open file dialog.</param>
        /// <returns>Experiment as XML document</returns>
        private static XmlDocument LoadExperiment(IOpenFileDialogViewModel openFileDialog)
        {
            try
            {
                var experimentDocument = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                experimentDocument.XmlResolver = null;
                experimentDocument.Load(openFileDialog.SelectedPath);
                return experimentDocument;
            }
            catch
            {
                // Will be handled later
                return null;
            }
        }

        /// <summary>
        /// Experiments the import path.
        /// </summary>
        /// <param name="sessionController">The session controller.</param>
        /// <param name="openFileDialog">The open file dialog.</param>
        private void ExperimentImportPath(ISessionController sessionController, IOpenFileDialogViewModel openFileDialog)
        {
            if (sessionController.CurrentSession.Mode.Equals(ApplicationModes.UserDefinedTest))
            {
                mostRecentlyUsedService.ExperimentImportPathForUDTMode = openFileDialog.SelectedPath;
            }
            else
            {
                mostRecentlyUsedService.ExperimentImportPathForClosedMode = openFileDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Sets the experiment path.
        /// </summary>
        /// <param name="sessionController">The session controller.</param>
        /// <returns>Experiment import path depending on user mode</returns>
        private string SetExperimentPath(ISessionController sessionController)
        {
            string path = string.Empty;

            // Import folders are remembered separately for user-defined-test mode and for all
            // other modes.
            if (sessionController.CurrentSession.Mode.Equals(ApplicationModes.UserDefinedTest))
            {
                path = mostRecentlyUsedService.ExperimentImportPathForUDTMode;
            }
            else
            {
                path = mostRecentlyUsedService.ExperimentImportPathForClosedMode;
            }

            return path;
        }

        /// <summary>
        /// Starts the experiment import.
        /// </summary>
        /// <param name="path">Path to experiment</param>
        private void StartExperimentImport(string path)
        {
            // Subscription happens before the asynchronous import starts, so a fast completion is
            // not missed.
            this.eventAggregator.GetEvent<ExperimentImportCompletedEvent>().Subscribe(OnExperimentImportCompleted);

            IExperimentImportService service = Container.Resolve<IExperimentImportService>();

            busyDialogController.Show(Labels.ExperimentImport_ImportProgressDialog_Header_lbl);
            service.ImportExperimentAsync(new ServiceHandle(), path);
        }

        /// <summary>
        /// Called when [experiment import completed].
        /// </summary>
        /// <param name="arguments"><see cref="ExperimentImportCompletedArgs"/> contains values when import completed</param>
        private void OnExperimentImportCompleted(ExperimentImportCompletedArgs arguments)
        {
            // Unsubscribing before anything else matters because the error path calls
            // ImportExperiment again, which subscribes anew. Without this, one completion would be
            // handled twice.
            eventAggregator.GetEvent<ExperimentImportCompletedEvent>().Unsubscribe(OnExperimentImportCompleted);

            busyDialogController.Close();

            if (arguments.Error != null)
            {
                // Persistence failures are rethrown wrapped. Any other error is shown, and then
                // the import restarts at the file dialog.
                if (arguments.Error.IsOrContainsExceptionOfType<PersistenceException>())
                {
                    throw new PersistenceException(
                        new FixedValueRalsatraMessage(TechnicalMessages.Persistence_Error),
                        arguments.Error);
                }

                Container.Resolve<IErrorDialogViewModel>().ShowError(arguments.Error.MessageWrapper, Messages.ExperimentImportError_Headline);
                ImportExperiment();

                return;
            }

            if (arguments.Success)
            {
                Container.Resolve<IInformationDialogViewModel>().ShowInformation(new RalsatraMessage(Messages.MessageKeys.ExperimentImportSuccess_Text_msg, arguments.ExperimentName), Messages.ExperimentImportSuccess_Headline_msg);
            }

            // Republishing the stored filter reruns the query, so the list reflects the imported
            // experiment. This relies on filterUpdatedEventArgs having been set by Initialize or a
            // filter update.
            eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Publish(filterUpdatedEventArgs);
        }

        /// <summary>
        /// Called when [import experiment command can execute]
        /// Overridden from CommandHandler
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// true for every case, because filter contains always import features
        /// </returns>
        private bool OnImportExperimentCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        private void OnUpdateSelection()
        {
            OnPropertyChanged("SelectAllAssaysCheckBox");
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Called when [remove experiments command].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnRemoveExperimentsCommand(EmptyCommandArgument obj)
        {
            IExperimentRepositoryProxy experimentRepository = Container.Resolve<IExperimentRepositoryProxy>();

            Dictionary<string, List<string>> experimentsToRemove = new Dictionary<string, List<string>>();

            GetExperimentsToRemove(experimentRepository, experimentsToRemove);

            IRemoveExperimentsViewModel dialog = Container.Resolve<IRemoveExperimentsViewModel>();
            dialog.Initialize(experimentsToRemove);

            // Only OK deletes anything; on other results nothing is removed or refreshed.
            if (dialog.ShowDialog() == MessageBoxResult.OK)
            {
                List<string> alreadyRemovedAssays = new List<string>();

                RemoveExperiment(experimentRepository, experimentsToRemove, alreadyRemovedAssays);

                if (alreadyRemovedAssays.Count() > 0)
                {
                    RalsatraMessage text1 = new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterResultViewModel_FailedToDeleteAssays);
                    FixedValueRalsatraMessage text2 =
                        new FixedValueRalsatraMessage(
                            string.Join(" ", alreadyRemovedAssays));
                    RalsatraMessage text3 = new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterViewModel_ExperimentDeleteFailureReason);
                    RalsatraMessage text4 = new RalsatraMessage(ErrorMessages.MessageKeys.AssayFilterViewModel_ExperimentDeleteFailure);
                    CompositeRalsatraMessage text12 = new CompositeRalsatraMessage();
                    text12.AppendMessage(text1);
                    text12.AppendMessage(text2);
                    text12.AppendMessage(text3);
                    text12.AppendMessage(text4);
                    Container.Resolve<IErrorDialogViewModel>().ShowError(text12, Ident.ResultExplorer.Resources.Labels.FilterRsultViewModel_FailedToDeleteAssays_Caption);
                }

                // The stored filter is republished so the list no longer shows removed
                // experiments.
                eventAggregator.GetEvent<AssayFilterUpdatedEvent>().Publish(filterUpdatedEventArgs);
            }
        }

        /// <summary>
        /// Removes the experiment.
        /// </summary>
        /// <param name="experimentRepository">The experiment repository.</param>
        /// <param name="experimentsToRemove">The experiments to remove.</param>
        /// <param name="alreadyRemovedAssays">The already removed assays.</param>
        private void RemoveExperiment(IExperimentRepositoryProxy experimentRepository, Dictionary<string, List<string>> experimentsToRemove, List<string> alreadyRemovedAssays)
        {
            using (new WaitCursorBlock())
            {
	            foreach (KeyValuePair<string, List<string>> experimentToRemove in experimentsToRemove)
                {
                    // Do this foreach single experiment, otherwise the large experiment repository
                    // grow so extremna large, that MessageBox appear with refresh and so, which extend time permanentely.
                    using (IUnitOfWork unitOfWork = Container.Resolve<IUnitOfWorkFactory>().Create())
                    {
                        using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                        {
                            Experiment experimentToDelete = experimentRepository.GetByName(experimentToRemove.Key);
                            if (experimentToDelete != null)
                            {
                                try
                                {
                                    experimentRepository.Delete(experimentToDelete);

                                    IExperimentHeaderRepository experimentHeaderRepository = Container.Resolve<IExperimentHeaderRepository>();
                                    ExperimentHeader experimentHeader = experimentHeaderRepository.GetByName(experimentToRemove.Key);
                                    if (experimentHeader != null)
                                    {
                                        experimentHeaderRepository.Delete(experimentHeader);
                                    }
                                    // The experiment and its header are committed together. On a
                                    // concurrency exception nothing is committed, and disposing
                                    // the transaction ends it.
                                    transaction.Commit();
                                }
                                catch (ObjectNotFoundException ex)
                                {
                                    HandleConcurrencyException(experimentRepository, experimentToRemove.Key, ex);
                                    continue;
                                }
                                catch (StaleObjectStateException ex)
                                {
                                    HandleConcurrencyException(experimentRepository, experimentToRemove.Key, ex);
                                    continue;
                                }
                            }
                            else
                            {
                                // An experiment already gone at delete time has its assay names
                                // reported to the user afterwards.
                                alreadyRemovedAssays.AddRange(experimentToRemove.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a concurrency <see cref="NHibernate.ObjectNotFoundException"/> or <see cref="NHibernate.StaleObjectStateException"/>
        /// </summary>
        /// <param name="experimentRepository"><see cref="IExperimentRepositoryProxy"/></param>
        /// <param name="experimentToRemove">Experiment name to check for existence</param>
        /// <param name="ex"><see cref="HibernateException"/>Exception to handle</param>
        private void HandleConcurrencyException(IExperimentRepositoryProxy experimentRepository, string experimentToRemove, HibernateException ex)
        {
            try
            {
                // ObjectNotFound or StaleObjectState might be thrown due to optimistic lock failures
                // => so check, with a fresh nhibernate session for real database integrity failures again
                // => at this point update of assayslist already has been done
                if (experimentRepository.GetByName(experimentToRemove) == null)
                {
                    // if experiment does not exists exception can be handled silently
                    return;
                }
                else
                {
                    // if the experiment exists rethrow the exception (we got a deeper app error)
                    throw ex;
                }
            }
            catch (StaleObjectStateException e) when (e != ex)
            {
                // a stale object state arising here is ignored
                // this is a safety barrier for endless recursion
            }
        }

        /// <summary>
        /// Gets the experiments to remove.
        /// </summary>
        /// <param name="experimentRepository">The experiment repository.</param>
        /// <param name="experimentsToRemove">The experiments to remove.</param>
        private void GetExperimentsToRemove(IExperimentRepositoryProxy experimentRepository, Dictionary<string, List<string>> experimentsToRemove)
        {
            // Only selected, imported assays count. ToList takes a snapshot before the repository
            // lookups.
            foreach (AssayTO assay in lvQueriedAssays.Where(assay => assay.Status == AssayStatus.Imported && assay.IsSelected).ToList())
            {
                using (Container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    // One entry per experiment name. For example, three selected assays of
                    // experiment E produce the single key E.
                    if (!experimentsToRemove.Keys.Contains(assay.ExperimentName))
                    {
                        experimentsToRemove.Add(assay.ExperimentName, new List<string>());
                        Experiment experiment = experimentRepository.GetByName(assay.ExperimentName);
                        // If the experiment is no longer in the database, the names of its shown
                        // assays are listed; otherwise the profile names of its stored assays are.
                        if (experiment == null)
                        {
                            experimentsToRemove[assay.ExperimentName].AddRange(lvQueriedAssays.Where(m => m.ExperimentName == assay.ExperimentName).Select(m => m.Name));
                        }
                        else
                        {
                            experimentsToRemove[assay.ExperimentName].AddRange(experiment.Assays.Select(m => m.ProfileName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when [remove experiments command can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if command can execute, otherwise false</returns>
        private bool OnRemoveExperimentsCommandCanExecute(EmptyCommandArgument obj)
        {
            // Enabled only when the result holds imported experiments, at least one assay is
            // selected, and every selected assay is imported. For example, 2 selected with 1
            // imported leaves it disabled.
            if (filterResultHasImportedExperiments)
            {
                if (lvQueriedAssays.Where(assay => assay.IsSelected).Count() > 0)
                {
                    return lvQueriedAssays.Where(assay => assay.IsSelected).Count() == lvQueriedAssays.Where(assay => assay.IsSelected && assay.Status == AssayStatus.Imported).Count();
                }
            }

            return false;
        }

        /// <summary>
        /// Called when [select experiment command].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <requirements>FT - UITC_IG_01_011</requirements>
        private void OnSelectExperimentCommand(EmptyCommandArgument obj)
        {
            // Assays are matched to SelectedCells by Id, so only cells present in the current
            // result are affected. Each IsSelected change also triggers OnUpdateSelection through
            // AssayToOnPropertyChanged.
            foreach (var assay in from a in lvQueriedAssays
                                  from b in SelectedCells
                                  where a.Id == b.Id
                                  select a)
            {
                assay.IsSelected = true;
            }

            OnUpdateSelection();
        }

        /// <summary>
        /// Called when [select experiment command can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>Always true</returns>
        private bool OnSelectExperimentCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// Called when [deselect experiment command].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <requirements>FT - UITC_IG_01_010</requirements>
        private void OnDeselectExperimentCommand(EmptyCommandArgument obj)
        {
            foreach (var assay in from a in lvQueriedAssays
                                  from b in SelectedCells
                                  where a.Id == b.Id
                                  select a)
            {
                assay.IsSelected = false;
            }

            OnUpdateSelection();
        }

        /// <summary>
        /// Called when [deselect experiment command can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>Always true</returns>
        private bool OnDeselectExperimentCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }

        /// <summary>
        /// Called when [invert selection command].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnInvertSelectionCommand(EmptyCommandArgument obj)
        {
            // An Id listed twice in SelectedCells is flipped twice and so ends unchanged.
            foreach (var assay in from a in lvQueriedAssays
                                  from b in SelectedCells
                                  where a.Id == b.Id
                                  select a)
            {
                if (assay.IsSelected)
                {
                    assay.IsSelected = false;
                }
                else if (!assay.IsSelected)
                {
                    assay.IsSelected = true;
                }
            }

            OnUpdateSelection();
        }

        /// <summary>
        /// Called when [invert selection command can execute].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>Always true</returns>
        private bool OnInvertSelectionCommandCanExecute(EmptyCommandArgument obj)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Creates all commands.
        /// </summary>
        private void CreateLocalCommands()
        {
            // These commands support the action buttons in this view.
            ImportExperimentCommand = new RalsatraCommand(this, OnImportExperimentCommand, OnImportExperimentCommandCanExecute);
            OpenAssayViewCommand = new RalsatraCommand(this, OnOpenAssayViewCommand, OnOpenAssayViewCommandCanExecute);
            RemoveExperimentsCommand = new RalsatraCommand(this, OnRemoveExperimentsCommand, OnRemoveExperimentsCommandCanExecute);

            // These commands are for switching quickly between selecting and deselecting single or all assays and its context menu within this view.
            // Context key commands are not possible, because the context menu is not displayed always in the same view and also not in a module-bound view!
            SelectExperimentCommand = new RalsatraCommand(this, OnSelectExperimentCommand, OnSelectExperimentCommandCanExecute);
            DeselectExperimentCommand = new RalsatraCommand(this, OnDeselectExperimentCommand, OnDeselectExperimentCommandCanExecute);
            InvertSelectionCommand = new RalsatraCommand(this, OnInvertSelectionCommand, OnInvertSelectionCommandCanExecute);
        }

        /// <summary>
        /// Subscribe property changed for all assays to get informed if a single assay selection changes.
        /// </summary>
        private void SubscribePropertyChanged()
        {
            foreach (AssayTO assay in lvQueriedAssays)
            {
                // Every attach here must be matched by UnsubscribePropertyChanged on the same list
                // before that list is replaced.
                assay.PropertyChanged += AssayToOnPropertyChanged;
            }
        }

        /// <summary>
        /// Unsubscribe of property changed event to release memory and avoid event calls if not needed.
        /// </summary>
        private void UnsubscribePropertyChanged()
        {
            foreach (AssayTO assay in lvQueriedAssays)
            {
                assay.PropertyChanged -= AssayToOnPropertyChanged;
            }
        }

        /// <summary>
        /// Switch to the <see cref="AssayTO.IsSelected"/> property changed event.
        /// </summary>
        /// <param name="sender">The instance which owns the property changed event.</param>
        /// <param name="propertyChangedEventArgs">The changed event arguments which indicates which property was changed.</param>
        private void AssayToOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only selection changes refresh the select-all box and command states.
            if (propertyChangedEventArgs.PropertyName == "IsSelected")
            {
                OnUpdateSelection();
            }
        }

        /// <summary>
        /// Import, select, deselect and invert always return true, so only open and remove need
        /// re-evaluation.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            OpenAssayViewCommand.RaiseCanExecuteChanged();
            RemoveExperimentsCommand.RaiseCanExecuteChanged();

        }
    }
}
