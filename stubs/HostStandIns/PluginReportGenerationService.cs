// Stand-in for an assay analysis plug-in's own report generation (part of the plug-in, which cannot be had): writes the assay's results as a text report.
namespace HostStandIns
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Ident.Infrastructure.Events.ReportViewer;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Profiles.Assay;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Data;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Writes the report of an experiment's assay into the temporary folder on a background thread
    /// and publishes PluginReportGenerationServiceCompletedEvent with the file (or the error).
    /// </summary>
    public class PluginReportGenerationService : IPluginReportGenerationService
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly IExperimentRepository experimentRepository;

        public PluginReportGenerationService(IEventAggregator eventAggregator, IUnitOfWorkFactory unitOfWorkFactory, IExperimentRepository experimentRepository)
        {
            this.eventAggregator = eventAggregator;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.experimentRepository = experimentRepository;
        }

        public void GenerateReportForSupportPackageAsync(ServiceHandle handle, string experimentName, AssayProfileKey assayProfileKey)
        {
            Task.Run(() =>
            {
                PluginReportGenerationServiceCompletedEventArgs result;
                try
                {
                    result = new PluginReportGenerationServiceCompletedEventArgs(null, false, handle, this.WriteReport(experimentName, assayProfileKey));
                }
                catch (Exception ex)
                {
                    var error = ex as RalsatraException ?? new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex);
                    result = new PluginReportGenerationServiceCompletedEventArgs(error, false, handle, null);
                }

                this.eventAggregator.GetEvent<PluginReportGenerationServiceCompletedEvent>().Publish(result);
            });
        }

        private string WriteReport(string experimentName, AssayProfileKey assayProfileKey)
        {
            using (this.unitOfWorkFactory.Create())
            {
                // A missing experiment was removed meanwhile: the caller reports that case by this exception.
                var experiment = this.experimentRepository.GetByNamePrefetched(experimentName) ?? throw new OptimisticLockException();
                var assay = experiment.Assays.First(a => a.AssayProfileKey == assayProfileKey);
                var text = new StringBuilder();
                text.AppendLine("Experiment: " + experiment.Name + ", run " + experiment.RunResult.StartTime.ToString("u") + " - " + experiment.RunResult.EndTime.ToString("u") + ", operator " + experiment.OperatorName);
                text.AppendLine("Assay: " + assayProfileKey + ", status " + assay.AnalysisResult.AssayStatus.FirstDeclaredName() + ", release " + assay.ReleaseStatus.FirstDeclaredName());
                foreach (var sample in assay.Samples)
                {
                    text.AppendLine("Sample " + sample.SampleId + " in tube(s) " + string.Join(",", sample.TubePositions) + (sample.SampleRelease.DateofRelease == null ? ", not released" : ", released " + sample.SampleRelease.DateofRelease.Value.ToString("u")));
                }

                var path = Path.Combine(Path.GetTempPath(), experiment.Name + "_" + assayProfileKey.AssayProfileName + "_plugin-report.txt");
                File.WriteAllText(path, text.ToString());
                return path;
            }
        }
    }
}
