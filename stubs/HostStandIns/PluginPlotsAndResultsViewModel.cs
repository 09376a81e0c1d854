// Stand-in for an assay analysis plug-in's plots-and-results view model (part of the plug-in, which cannot be had): it shows nothing and does the plug-in's side of the assay tab's events.
namespace HostStandIns
{
    using System;
    using System.Linq;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Events;
    using Ident.Infrastructure.Events.ResultExplorer;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.Infrastructure.ResultExplorer.Events;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Profiles.Assay;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// The plug-in's part of the selected assay tab, titled by experiment and assay profile; it opens
    /// no views. When activated it tells the assay selector what the assay allows (archive: it can be
    /// reported; approval: it is valid and may be released while a sample is unreleased), and it
    /// serves the selector's save, release and report requests for its assay.
    /// </summary>
    public class PluginPlotsAndResultsViewModel : ViewModelBase, IPluginPlotsAndResultsViewModel
    {
        private readonly IEventAggregator eventAggregator;
        private Experiment experiment;
        private Environmental environment;
        private int assayId;

        public PluginPlotsAndResultsViewModel(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container)
        {
            this.eventAggregator = eventAggregator;
            this.UserCanActivate = true;
            eventAggregator.GetEvent<SaveAssayApprovalEvent>().Subscribe(this.OnSave, ThreadOption.PublisherThread, true, args => args.AssayId == this.assayId);
            eventAggregator.GetEvent<ReleaseReportEvent>().Subscribe(this.OnReleaseReport, ThreadOption.PublisherThread, true, args => args.AssayId == this.assayId);
            eventAggregator.GetEvent<ReportDataEvent>().Subscribe(this.OnReport, ThreadOption.PublisherThread, true, args => args.AssayId == this.assayId);
        }

        private Assay Assay => this.experiment.Assays.First(a => a.Id == this.assayId);

        public void Initialize(AssayProfile assayProfile, Experiment experiment, Environmental environment, int assayId)
        {
            this.experiment = experiment;
            this.environment = environment;
            this.assayId = assayId;
            this.DisplayName = experiment.Name + " - " + assayProfile.Name;
        }

        public void DisposeChildViews()
        {
        }

        protected override void OnActivate()
        {
            if (this.environment == Environmental.Released)
            {
                this.eventAggregator.GetEvent<CanReportDataChangedEvent>().Publish(new CanReportDataChangedEventArgs(this.assayId, true));
            }
            else if (this.environment == Environmental.Unreleased)
            {
                this.eventAggregator.GetEvent<ApprovalAssayCanReleaseChangedEvent>().Publish(new ApprovalAssayCanReleaseChangedEventArguments(this.Assay.Samples.Any(s => s.SampleRelease.DateofRelease == null)));
                this.eventAggregator.GetEvent<ApprovalAssayValidationChangedEvent>().Publish(new ApprovalAssayValidationChangedEventArguments(true));
            }
        }

        protected override void OnDispose()
        {
            this.eventAggregator.GetEvent<SaveAssayApprovalEvent>().Unsubscribe(this.OnSave);
            this.eventAggregator.GetEvent<ReleaseReportEvent>().Unsubscribe(this.OnReleaseReport);
            this.eventAggregator.GetEvent<ReportDataEvent>().Unsubscribe(this.OnReport);
        }

        private void OnSave(SaveAssayApprovalEventArguments args)
        {
            this.Save();
        }

        /// <summary>
        /// Releases the assay and its unreleased samples now, saves the experiment and says so.
        /// </summary>
        private void OnReleaseReport(ReleaseReportEventArgs args)
        {
            this.Assay.ReleaseStatus = AssayReleaseStatus.Released;
            foreach (var sample in this.Assay.Samples.Where(s => s.SampleRelease.DateofRelease == null))
            {
                sample.SampleRelease.DateofRelease = DateTime.UtcNow;
            }

            this.Save();
            this.eventAggregator.GetEvent<ReleaseReportFinishedEvent>().Publish(new EmptyEventArgument());
        }

        private void OnReport(ReportDataEventArgs args)
        {
            this.GetLogger().Log(RalsatraLogLevel.Info, RalsatraLogCategory.Event, new FixedValueRalsatraMessage("Report of assay " + this.Assay.AssayProfileKey + " of experiment " + this.experiment.Name + " requested."));
        }

        private void Save()
        {
            using (var unitOfWork = this.Container.Resolve<IUnitOfWorkFactory>().Create())
            using (var transaction = unitOfWork.StartTransaction())
            {
                this.Container.Resolve<IExperimentRepositoryProxy>().SaveOrUpdate(this.experiment);
                transaction.Commit();
            }
        }
    }
}
