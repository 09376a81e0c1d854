namespace Ident.ResultExplorer.Dialogs
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;
    using static Ident.ResultExplorer.Resources.ErrorMessages;
    using static Ident.ResultExplorer.Resources.Labels;
    using Ident.ResultExplorer.Resources;
    using MessageKeys = Ident.ResultExplorer.Resources.ErrorMessages.MessageKeys;
    using Ident.ResultExplorer.Services;
    using Microsoft.Practices.Composite.Events;
    using Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// This class is a MVVM view model to visualize detailed information about an assay tab.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "XY: The IDisposable interface is implemented in the base class.")]
    public class SelectedAssayTabViewModel : ViewModelBase, ISelectedAssayTabViewModel
    {
        #region Fields

        /// <summary>
        /// The associated plugin manager.
        /// </summary>
        private IPluginManager pluginManager;

        /// <summary>
        /// The provided plots and results viewmodel based on the associated experiment and sequencing result.
        /// </summary>
        private IPluginPlotsAndResultsViewModel pluginPlotsAndResultsViewModel;

        /// <summary>
        /// The approval controller.
        /// </summary>
        private IApprovalController approvalController;

        /// <summary>
        /// The assay which is displayed.
        /// </summary>
        private AssayTO assayTO;

        /// <summary>
        /// The experiment where merge was performed.
        /// </summary>
        private Experiment mergedExperiment;

        /// <summary>
        /// Copy of the experiment taken before the plots and results view model is initialized.
        /// </summary>
        private Experiment beforeExperiment;

        /// <summary>
        /// The assay profile belonging to the experiment of the <see cref="assayTO"/>.
        /// </summary>
        private AssayProfile assayProfile;

        /// <summary>
        /// The environment in which the view model is used.
        /// </summary>
        private Environmental? environment;

        #endregion

        #region Constructor & destructor

        /// <summary>
        /// Initializes a new instance of the SelectedAssayTabViewModel class.
        /// </summary>
        /// <param name="container">The unity dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public SelectedAssayTabViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.CreateLocalCommands();

            // The approval controller is resolved eagerly, unlike the plugin manager, because
            // every prepare and Reset needs it.
            this.approvalController = container.Resolve<IApprovalController>();

            // This subscription is removed only in OnSessionStateChanged on logout, not on
            // release.
            eventAggregator.GetEvent<SessionStateChangedEvent>().Subscribe(this.OnSessionStateChanged);
        }

        #endregion

        /// <summary>
        /// Initializes the view model with the specified parameters.
        /// </summary>
        /// <param name="assayTO">The assay.</param>
        /// <param name="environment">The environment.</param>
        public void Initialize(AssayTO assayTO, Environmental environment)
        {
            // This must run before preparing or Reset: both read assayTO, and environment.Value
            // throws InvalidOperationException while environment is still unset.
            this.assayTO = assayTO;
            this.environment = environment;
        }

        #region Overwritten members

        /// <summary>
        /// Is called when the ViewModel gets activated.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();

            this.ReevaluateCommandsCanExecute();

            // The plots view model exists only after a prepare that found a matching assay
            // profile, hence the null check.
            if (this.pluginPlotsAndResultsViewModel != null && this.pluginPlotsAndResultsViewModel.CanActivate)
            {
                this.pluginPlotsAndResultsViewModel.Activate();
            }
        }

        /// <summary>
        /// Is called when the ViewModel gets prepared.
        /// </summary>
        protected override void OnPrepare()
        {
            base.OnPrepare();

            this.PrepareSubsequentViewModels();
        }

        /// <summary>
        /// Prepares the subsequent view models.
        /// </summary>
        private void PrepareSubsequentViewModels()
        {

            // The experiment is fetched only on the first prepare; later prepares reuse it, and
            // only Reset reloads it.
            if (this.mergedExperiment == null)
            {
                this.mergedExperiment = this.approvalController.GetExperimentOfAssayTO(this.assayTO);
            }

            // Without a matching profile no plots view model is created or prepared, and an error
            // dialog is shown instead.
            if (this.approvalController.DoesAssayProfileMatchExperiment(this.assayTO, this.mergedExperiment))
            {
                this.assayProfile = this.approvalController.GetAssayProfileOfAssayTO(this.assayTO, this.mergedExperiment);
                // The experiment takes the profile's run profile before the plugin view model
                // receives it.
                this.mergedExperiment.MergedRunProfile = this.assayProfile.RunProfile;				
                var pluginKey = this.assayProfile.PluginKey;
                // The plugin view model is resolved once by the profile's plugin key and reused by
                // later prepares.
                if (this.pluginPlotsAndResultsViewModel == null)
                {
                    this.pluginPlotsAndResultsViewModel = this.PluginManager.Resolve<IPluginPlotsAndResultsViewModel>(pluginKey);
                }
				// The clone has to precede Initialize so it keeps the experiment as it was before
				// the plugin view model received it.
				this.beforeExperiment = this.mergedExperiment.DeepClone();
                this.pluginPlotsAndResultsViewModel.Initialize(this.assayProfile, this.mergedExperiment, this.environment.Value, this.assayTO.Id);
                this.pluginPlotsAndResultsViewModel.Prepare(this.ScopedRegionManager, "PlotsAndResultsRegion", true);
            }
            else
            {
                // The missing-profile error is shown from a separate method; the summary there
                // gives the reason.
                var dialog = this.Container.Resolve<IErrorDialogViewModel>();
                var errorMessage = new RalsatraMessage(MessageKeys.Approval_NoMatchingAssayProfileForExperiment_msg);
                ShowMissingProfileError(dialog, errorMessage);
            }
        }

        /// <summary>
        /// Shows the error; a method of its own because the dialog's answer is a WPF type, which
        /// Mono cannot load: the tab's load does not mention it and so runs there.
        /// </summary>
        private static void ShowMissingProfileError(IErrorDialogViewModel dialog, RalsatraMessage errorMessage)
        {
            dialog.ShowError(errorMessage, Labels.Approval_MissingAssayProfile_lbl);
        }

        /// <summary>
        /// Is called when the ViewModel gets deactivated.
        /// </summary>
        protected override void OnDeactivate()
        {
            // The plugin view model is deactivated before this one, the reverse of the order in
            // OnActivate.
            if (this.pluginPlotsAndResultsViewModel != null && this.pluginPlotsAndResultsViewModel.CanDeactivate)
            {
                this.pluginPlotsAndResultsViewModel.Deactivate();
            }

            base.OnDeactivate();
        }

        /// <summary>
        /// Is called when the ViewModel gets released.
        /// </summary>
        protected override void OnRelease()
        {
            if (this.pluginPlotsAndResultsViewModel != null && this.pluginPlotsAndResultsViewModel.CanRelease)
            {
                // Child views are disposed before the plugin view model itself.
                this.pluginPlotsAndResultsViewModel.DisposeChildViews();
                ((IDisposable)this.pluginPlotsAndResultsViewModel).Dispose();
            }
                           
            base.OnRelease();
        }

        #endregion

        #region Properties

        private IPluginManager PluginManager
        {
            // The plugin manager is resolved on first use, which happens only when a plugin view
            // model has to be resolved.
            get { return this.pluginManager ?? (this.pluginManager = this.Container.Resolve<IPluginManager>()); }
        }

        public Experiment Experiment
        {
            // Null until the first prepare or Reset has loaded the experiment.
            get { return this.mergedExperiment; }
        }
        #endregion

        #region Method caller (it is necessary)
        /// <summary>
        /// Reloads the experiment of the assay and re-initializes the plots and results view model with it.
        /// </summary>
        public void Reset()
        {
            // Unlike preparing, this always reloads the experiment. If the profile does not match,
            // the previous assayProfile stays and no error is shown.
            this.mergedExperiment = this.approvalController.GetExperimentOfAssayTO(this.assayTO);
            if (this.approvalController.DoesAssayProfileMatchExperiment(this.assayTO, this.mergedExperiment))
            {
                this.assayProfile = this.approvalController.GetAssayProfileOfAssayTO(this.assayTO, this.mergedExperiment);
                this.mergedExperiment.MergedRunProfile = this.assayProfile.RunProfile;
                // No plots view model is resolved here, so before the first successful prepare
                // only the experiment and profile are refreshed.
                this.pluginPlotsAndResultsViewModel?.Initialize(this.assayProfile, this.mergedExperiment, this.environment.Value, this.assayTO.Id);
            }
        }
        #endregion

        #region Private helpers


        /// <summary>
        /// Creates the commands needed locally in here.
        /// </summary>
        private void CreateLocalCommands()
        {
        }

        /// <summary>
        /// Reevaluates all commands if they are allowed to be executed.
        /// </summary>
        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();
        }
        #endregion

        /// <summary>
        /// Called when the session state has changed.
        /// </summary>
        /// <param name="sessionStateChangedEventArgument">The session state changed event argument.</param>
        private void OnSessionStateChanged(SessionStateChangedEventArgument sessionStateChangedEventArgument)
        {
            // On logout the plugin view model is deactivated and disposed, and this handler
            // removes itself, so later session changes are not received.
            if (sessionStateChangedEventArgument.State == RalsatraSessionState.LoggedOut)
            {
                if (this.pluginPlotsAndResultsViewModel != null && this.pluginPlotsAndResultsViewModel.CanDeactivate)
                {
                    this.pluginPlotsAndResultsViewModel.Deactivate();
                }
                if (this.pluginPlotsAndResultsViewModel != null && pluginPlotsAndResultsViewModel.CanRelease)
                {
                    pluginPlotsAndResultsViewModel.DisposeChildViews();
                    ((IDisposable)pluginPlotsAndResultsViewModel).Dispose();
                }

                // The aggregator is resolved from the container here, so the handler is removed
                // only if this is the instance passed to the constructor.
                this.Container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Unsubscribe(this.OnSessionStateChanged);
            }
        }
    }
}
