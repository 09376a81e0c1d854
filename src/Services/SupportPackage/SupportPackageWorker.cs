/*
 * Builds a support package for one experiment and assay. It stages the following in a temporary
 * directory named after the payload timestamp, then zips them with a password: a REX export, the
 * experiment report, two audit trail reports, the assay profile, the local and system settings,
 * and log excerpts cut to time windows. DoWork runs the steps in a fixed order. Each step
 * subscribes to a completion event, starts an asynchronous service, and returns; its handler
 * unsubscribes, records any failure and sets that step's ManualResetEvent, and DoWork waits on it
 * before going on. Later steps read state set by earlier ones: Experiment, Assay, Profile and the
 * audit trail time window. Failures of single items go into InternalErrors and FailuresToDisplay,
 * and the package is still built and reported through SendCompletedEvent.
 */
using Ident.Infrastructure.Events.AssayProfiles;
using Ident.Infrastructure.Events.ReportViewer;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.Infrastructure.Interfaces.ReportGenerator;
using Ident.Infrastructure.Interfaces.RexHandling;
using Ident.Infrastructure.Reporting;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.Services.RexAndRetFileServices.RexExport;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.Experiments;
using Ident.ObjectModel.Profiles.Report;
using Ident.ResultExplorer.Events.SettingsExport;
using Ident.ResultExplorer.Events.SupportPackage;
using Ident.ResultExplorer.Resources;
using Ident.ResultExplorer.Services.SettingsExport;
using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Foundation.Utility.Settings;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ionic.Zip;
using Microsoft.Practices.Composite.Events;
using Unity;

namespace Ident.ResultExplorer.Services.SupportPackage
{
    /// <summary>
    /// Class used to handle support package asynchronous operations
    /// </summary>
    public class SupportPackageWorker : WorkerThreadBase<SupportPackageCompletedEvent, SupportPackageCompletedArgs, AsyncServiceProgressEvent<AsyncServiceProgressArgs>, AsyncServiceProgressArgs>
    {
        #region Fields

        /// <summary>
        /// The dispatcher
        /// </summary>
        private readonly IDispatcher Dispatcher;

        /// <summary>
        /// Logger facade to publish log entries to enabled loggers
        /// </summary>
        private readonly IRalsatraLoggerFacade Logger;

        /// <summary>
        /// The unity container
        /// </summary>
        private readonly IUnityContainer Container;

        /// <summary>
        /// Service to export an experiment to a file
        /// </summary>
        private IRexFileExportService RexFileExportService;

        /// <summary>
        /// Experiment to be exported
        /// </summary>
        private Experiment Experiment;

        /// <summary>
        /// Assay to be included in experiment report
        /// </summary>
        private Assay Assay;
        
        /// <summary>
        /// Profile used to create the experiment
        /// </summary>
        private Ident.ObjectModel.Profiles.Assay.AssayProfile Profile;
        
        /// <summary>
        /// Application settings
        /// </summary>
        private ObjectModel.ApplicationSettings.LocalSettings LocalApplicationSettings;

        /// <summary>
        /// Application system settings
        /// </summary>
        private ObjectModel.ApplicationSettings.SystemSettings SystemSettings;

        /// <summary>
        /// Settings transfer object containing the application and system settings
        /// </summary>
        private Settings SettingsToExport;

        /// <summary>
        /// Temporary directory path for staging support package files
        /// </summary>
        private string TempDirectoryPath;

        /// <summary>
        /// Zip file path for support package 
        /// </summary>
        private string ZipFilePath;

        /// <summary>
        /// Start time for audit trail report generation
        /// </summary>
        private DateTime AuditTrailStartTime;

        /// <summary>
        /// End time for audit trail report generation
        /// </summary>
        private DateTime AuditTrailEndTime;

        /// <summary>
        /// Payload for support package generation
        /// </summary>
        private SupportPackagePayload Payload;

        /// <summary>
        /// REX file export ManualResetEvent
        /// </summary>
        private ManualResetEvent RexFileExportThreadStopEvent;

        /// <summary>
        /// Experiment report generation ManualResetEvent
        /// </summary>
        private ManualResetEvent ExperimentReportThreadStopEvent;

        /// <summary>
        /// AuditTrail report generation ManualResetEvent for Experiment
        /// </summary>
        private ManualResetEvent ExperimentAuditThreadStopEvent;

        /// <summary>
        /// AuditTrail report generation for specific time interval
        /// </summary>
        private ManualResetEvent TimeIntervalAuditThreadStopEvent;

        /// <summary>
        /// Profile file export ManualResetEvent
        /// </summary>
        private ManualResetEvent ProfileExportThreadStopEvent;

        /// <summary>
        /// Settings transfer object export ManualResetEvent
        /// </summary>
        private ManualResetEvent SettingsExportThreadStopEvent;

        /// <summary>
        /// List of RalsatraException
        /// </summary>
        private List<RalsatraException> InternalErrors;

        /// <summary>
        /// List of RalsatraMessages displayed to user for failures or unprocessed files
        /// </summary>
        private List<RalsatraMessage> FailuresToDisplay;

        /// <summary>
        /// Filename of experiment report in temporary directory
        /// </summary>
        private string ExprimentReportFileNamePath;

        /// <summary>
        /// Filename of audit trail report in temporary directory
        /// </summary>
        private string AuditTrailReportFileNamePath;

        /// <summary>
        /// Filename of time interval audit trail report in temporary directory
        /// </summary>
        private string TimeIntervalAuditTrailReportFileNamePath;

        /// <summary>
        /// Service to export a profile to a file
        /// </summary>
        private IAssayProfileExportService AssayProfileExportService;

        /// <summary>
        /// Service to import/export files
        /// </summary>
        private ISettingsExportService SettingsExportService;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportPackageWorker"/> class.
        /// </summary>
        public SupportPackageWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, IUnityContainer container, IRexFileExportService rexFileExportService, IAssayProfileExportService assayProfileExportService, ISettingsExportService settingsExportService)
            : base(name, handle, eventAggregator, dispatcher, logger)
        {
            this.Dispatcher = dispatcher;
            this.Logger = logger;
            // Most collaborators are resolved from this container when each step runs
            // (repositories, the event aggregator, the report services); only the three export
            // services arrive through the constructor.
            this.Container = container;
            this.RexFileExportService = rexFileExportService;
            this.AssayProfileExportService = assayProfileExportService;
            this.SettingsExportService = settingsExportService;
            // Each step sets its event once when it has finished; DoWork waits on them.
            this.RexFileExportThreadStopEvent = new ManualResetEvent(false);
            this.ExperimentReportThreadStopEvent = new ManualResetEvent(false);
            this.ExperimentAuditThreadStopEvent = new ManualResetEvent(false);
            this.TimeIntervalAuditThreadStopEvent = new ManualResetEvent(false);
            this.ProfileExportThreadStopEvent = new ManualResetEvent(false);
            this.SettingsExportThreadStopEvent = new ManualResetEvent(false);
            // These two lists live as long as the worker; DoWork clears them at the start of a run
            // and hands the same instances to the completion arguments.
            this.InternalErrors = new List<RalsatraException>();
            this.FailuresToDisplay = new List<RalsatraMessage>();
        }

        #endregion

        /// <summary>
        /// Creates the exception arguments.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>The SupportPackage argument type.</returns>
        protected override SupportPackageCompletedArgs CreateExceptionArguments(Exception ex)
        {
            // The as-cast yields null for any exception that does not derive from
            // RalsatraException, which selects the wrapping branch below.
            var ralsatraException = ex as RalsatraException;
            if (ralsatraException == null)
            {
                // Non-Ralsatra exceptions are wrapped with their message so completion always
                // carries an RalsatraException.
                return new SupportPackageCompletedArgs(
                    new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex),
                    this.ShouldStop(),
                    this.Handle,
                    string.Empty,
                    false,
                    string.Empty,
                    this.TempDirectoryPath,
                    this.InternalErrors,
                    this.FailuresToDisplay);
            }

            // Apart from the exception, both branches pass the same values: empty zip path and
            // file name, a false flag, the staging directory, and the error lists gathered up to
            // the failure.
            return new SupportPackageCompletedArgs(
                ralsatraException,
                this.ShouldStop(),
                this.Handle,
                string.Empty,
                false,
                string.Empty,
                this.TempDirectoryPath,
                this.InternalErrors,
                this.FailuresToDisplay);
        }

        /// <summary>
        /// Does the work.
        /// </summary>
        /// <param name="data">The data.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "XY: All occuring exceptions are intended to be handled the same way.")]
        public override void DoWork(object data)
        {
            // The as-cast gives null for any other payload type, and the next line dereferences
            // it, so callers must pass a SupportPackagePayload.
            this.Payload = data as SupportPackagePayload;
            // The staging folder is named from the payload timestamp in SupportPackageTimeFormat
            // with the invariant culture. The same formatted timestamp also goes into the audit
            // trail and zip file names. Directory.CreateDirectory does nothing if the folder
            // already exists.
            this.TempDirectoryPath = Path.Combine(Path.GetTempPath(), this.Payload.Timestamp.ToString(Messages.SupportPackageTimeFormat, CultureInfo.InvariantCulture));
            Directory.CreateDirectory(this.TempDirectoryPath);

            // Clear error lists
            this.InternalErrors.Clear();
            // Clearing at the start of every run keeps messages from an earlier run on this
            // instance out of the new completion arguments.
            this.FailuresToDisplay.Clear();

            // Export the experiment to a rex file
            if (!ExportRexFile(this.Payload.ExperimentNameOfAssay))
            {
                // A missing experiment ends the run here with an OptimisticLockException, before
                // any report, export or log copy, so no zip is built.
                this.SendCompletedEvent(this.CreateExceptionArguments(new OptimisticLockException()));
                return;
            }

            // Create experiment report
            this.CreateReport(this.Payload.SelectedAssayName);
            // The REX export started above and the experiment report run at the same time; both
            // events must be set before the audit trail steps, which read the Experiment and Assay
            // fields.
            WaitHandle.WaitAll(new[] { this.RexFileExportThreadStopEvent, this.ExperimentReportThreadStopEvent });

            // Create Audit Trail Report
            this.CreateAuditTrailreport();
            // Both audit trail reports subscribe to the same
            // AuditTrailReportGenerationCompletedEvent type, so each is awaited before the next
            // starts; subscribed together, both handlers would receive each completion.
            WaitHandle.WaitAll(new[] { this.ExperimentAuditThreadStopEvent });
            this.CreateTimeIntervalAuditTrail();
            WaitHandle.WaitAll(new[] { this.TimeIntervalAuditThreadStopEvent });

            // Export assay profile
            this.ExportAssayProfile(this.Payload.SelectedAssayName);
            // Awaiting each export alone means only one of them writes into the staging directory
            // at a time; only the three log copy tasks later run in parallel.
            WaitHandle.WaitAll(new[] { this.ProfileExportThreadStopEvent });
            
            // Export Settings
            this.ExportSettings();
            WaitHandle.WaitAll(new[] { this.SettingsExportThreadStopEvent });
            
            // Create log files
            try
            {
                // Log copying comes after the experiment audit trail step because the main and
                // error log windows reuse AuditTrailStartTime and AuditTrailEndTime set there.
                this.CreateLogFiles();
            }
            catch (Exception ex)
            {
                // A failure while copying logs, including a task exception surfaced through
                // Result, is recorded, and the zip is still built from whatever files are already
                // in the staging directory.
                var errorMessage = new RalsatraMessage(ErrorMessages.MessageKeys.SupportPackageLogFileError, ex.Message);
                this.InternalErrors.Add(new RalsatraException(errorMessage, ex.InnerException));
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageLogFile_msg));
            }

            // Create zip archive of the support package
            this.CreateZipFiles();

            // Send completed event
            this.Logger.Log(RalsatraLogLevel.Info, RalsatraLogCategory.Event, new RalsatraMessage(LogMessages.MessageKeys.SupportPackageCreated));
            // Success arguments carry no exception, the zip's full path under the system temp
            // path, the bare zip file name and both error lists, which may be non-empty when
            // single items failed.
            this.SendCompletedEvent(new SupportPackageCompletedArgs(
                null,
                this.ShouldStop(),
                this.Handle,
                Path.Combine(Path.GetTempPath(), this.ZipFilePath),
                true,
                this.ZipFilePath,
                this.TempDirectoryPath,
                this.InternalErrors,
                this.FailuresToDisplay));
        }

        /// <summary>
        /// Exports the an experiment to rex file.
        /// </summary>
        /// <param name="experimentName">Name of the experiment.</param>
        /// <returns>true if experiment exists otherwhise false</returns>
        private bool ExportRexFile(string experimentName)
        {
            // Subscribing before the export starts means the completion cannot be published before
            // the handler is in place.
            var eventAggregator = this.Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<RexFileExportCompletedEvent>()
                .Subscribe(this.OnRexFileExportCompleted);
            // The unit of work spans only the experiment lookup and the run profile merge; the
            // export itself is started after it is disposed.
            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                var experimentRepository = this.Container.Resolve<IExperimentRepository>();
                var runProfileCompatibilityCheckService = this.Container.Resolve<IRunProfileCompatibilityCheckService>();
                this.Experiment = experimentRepository.GetByNamePrefetched(experimentName);
                if (this.Experiment == null)
                {
                    // On the not-found path no export starts and no completion event will come, so
                    // the handler is removed here.
                    eventAggregator.GetEvent<RexFileExportCompletedEvent>().Unsubscribe(this.OnRexFileExportCompleted);
                    return false;
                }
                var assayKeys = this.Experiment.Assays.Select(k => k.AssayProfileKey);
                // The merged run profile is built from the profile keys of every assay in the
                // experiment and set on the experiment before it is exported.
                this.Experiment.MergedRunProfile = runProfileCompatibilityCheckService.MergeRunProfiles(assayKeys);
            }
            // The REX file path is the staging directory, a backslash, the experiment name and the
            // REX extension; the call returns at once and completion arrives in
            // OnRexFileExportCompleted.
            this.RexFileExportService.ExportRexFileAsync(new ServiceHandle(), new RexFileExportArgs(this.Experiment, this.TempDirectoryPath + @"\" + experimentName + Labels.RexFileExtension));
            return true;
        }

        /// <summary>
        /// Called when experiment are exported to rex file.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnRexFileExportCompleted(RexFileExportCompletedArgs arguments)
        {
            // Unsubscribing first makes this a one-shot handler, so later REX export completions
            // elsewhere do not reach this worker.
            var eventAggregator = (IEventAggregator)this.Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<RexFileExportCompletedEvent>()
                .Unsubscribe(this.OnRexFileExportCompleted);

            // A failed export does not stop the package: the error is kept internally and a
            // user-facing note says the REX file is not included.
            if (arguments.Error != null)
            {
                this.InternalErrors.Add(arguments.Error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageRexFileNotIncluded));
            }

            // Together with the report's event, this releases DoWork's first wait.
            this.RexFileExportThreadStopEvent.Set();
        }

        /// <summary>
        /// Creates report for given assay.
        /// </summary>
        /// <param name="assayName">Name of the assay.</param>
        private void CreateReport(string assayName)
        {
            // First throws InvalidOperationException when no assay in the experiment has the
            // selected profile name; the Assay set here is reused by the audit trail and log
            // steps.
            this.Assay = this.Experiment.Assays.Where(a => a.ProfileName == assayName).First();

            var pluginManager = this.Container.Resolve<IPluginManager>();

            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // The profile is read by the assay's profile key; its PluginKey decides which
                // report path GenerateReport takes.
                this.Profile = this.Container.Resolve<IAssayProfileRepository>().GetByNameVersionAndMode(this.Assay.AssayProfileKey);
            }
            
            this.GenerateReport(pluginManager);
        }

        /// <summary>
        /// Generates the report.
        /// </summary>
        /// <param name="pluginManager">The plugin manager.</param>
        private void GenerateReport(IPluginManager pluginManager)
        {
            // Plugins with their own reporting produce the complete report file; otherwise the
            // standard report service builds it from a profile with almost every option switched
            // on.
            if (pluginManager.Resolve<IPluginBehaviorService>(this.Profile.PluginKey).UsesPluginSpecificReporting)
            {
                this.Container.Resolve<IEventAggregator>().GetEvent<PluginReportGenerationServiceCompletedEvent>().Subscribe(this.OnPluginReportGenerationCompleted);
                // The plugin service gets only the experiment name and profile key and creates its
                // own file; OnPluginReportGenerationCompleted copies that file into the staging
                // directory.
                pluginManager.Resolve<IPluginReportGenerationService>(this.Profile.PluginKey).GenerateReportForSupportPackageAsync(new ServiceHandle(), this.Experiment.Name, this.Profile.AssayProfileKey);
            }
            else
            {
                var samples = new List<SampleIdentifierTO>();
                foreach (var sample in this.Assay.Samples)
                {
                    // Each sample is identified by its id and the first of its tube positions, so
                    // every sample needs at least one position or the index throws.
                    samples.Add(new SampleIdentifierTO(sample.SampleId, sample.GetTubePositionsOfSample()[0]));
                }

                // The handler is subscribed before the service starts so the completion cannot be
                // missed.
                this.Container.Resolve<IEventAggregator>().GetEvent<ReportGenerationCompletedEvent>().Subscribe(this.OnReportGenerationCompleted);
                var reportFileName = this.Experiment.Name + Labels.SupportPackageUnderScore + this.Profile.Name + Labels.SupportPackagePdfExtn;
                // The full target path is kept in a field because OnReportGenerationCompleted
                // needs it to save the rendered PDF.
                this.ExprimentReportFileNamePath = Path.Combine(this.TempDirectoryPath, reportFileName);
                // The payload names the experiment, assay key and report file name, and receives
                // every sample collected above through Samples.
                var payload = new ReportPayload
                {
                    ExperimentName = this.Experiment.Name,
                    AssayKey = this.Assay.AssayProfileKey,
                    ReportProfile = this.CreateReportProfileWithAllOptionsEnabled(),
                    ReportFileName = reportFileName,
                    TakeAllTestSamples = true,
                    ReportSelectedUnit = string.Empty,
                    SelectedConcentrationSource = Labels.ConcentrationSource
                };
                payload.Samples.AddRange(samples);
                // Generation runs asynchronously; the result arrives in
                // OnReportGenerationCompleted, which sets ExperimentReportThreadStopEvent.
                this.Container.Resolve<IReportGenerationService>().GenerateReportAsync(new ServiceHandle(), payload);
            }
        }

        /// <summary>
        /// Called when plugin report generation completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnPluginReportGenerationCompleted(PluginReportGenerationServiceCompletedEventArgs arguments)
        {
            // Unsubscribing first makes this a one-shot handler for this worker.
            this.Container.Resolve<IEventAggregator>().GetEvent<PluginReportGenerationServiceCompletedEvent>().Unsubscribe(this.OnPluginReportGenerationCompleted);

            // handle OptimisticLockException when performing support package while a run is in progress and gets completed during report generation
            if (arguments.Error != null)
            {
                RalsatraException error;
                // IsOrContainsExceptionOfType finds an OptimisticLockException anywhere in the
                // error chain. That case gets a message built from the experiment-removed key and
                // the experiment name, with the original error kept as inner exception; any other
                // error carries only its message text.
                if (arguments.Error.IsOrContainsExceptionOfType<OptimisticLockException>())
                {
                    error = new RalsatraException(
                         new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                new object[]
                                           {
                                               ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg,
                                               this.Experiment.Name
                                           }),
                        arguments.Error);
                }
                else
                {
                    error = new RalsatraException(
                        new RalsatraMessage(
                            ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                             new object[] { arguments.Error.Message }));
                }

                this.InternalErrors.Add(error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageReportFail_msg));
            }
            else
            {
                // On success the plugin's file is copied to the same experiment-underscore-profile
                // PDF name that the standard path uses, overwriting any file already there.
                var experimentReportFilePath = Path.Combine(this.TempDirectoryPath, this.Experiment.Name + Labels.SupportPackageUnderScore + this.Profile.Name + Labels.SupportPackagePdfExtn);
                File.Copy(arguments.FilePath, experimentReportFilePath, true);
            }

            // The event is set on both outcomes, so DoWork always moves on once this handler has
            // run.
            this.ExperimentReportThreadStopEvent.Set();
        }

        /// <summary>
        /// Called when report generation completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnReportGenerationCompleted(ReportGenerationCompletedArgs arguments)
        {
            // Removing the handler first keeps later report completions from reaching this worker.
            this.Container.Resolve<IEventAggregator>().GetEvent<ReportGenerationCompletedEvent>().Unsubscribe(this.OnReportGenerationCompleted);

            //convert the generated report stream to bytes
            if (arguments.Error == null)
            {
                // RefreshReport combines the returned data sources and report stream into a
                // report, which SavePdf writes to the stored path with the user and owner
                // passwords from SystemConstantsService.
                var report = this.Container.Resolve<IReportRenderer>().RefreshReport(arguments.DataSources, arguments.ReportStream);
                try
                {
                    this.Container.Resolve<IReportHelperService>().SavePdf(report, this.ExprimentReportFileNamePath, SystemConstantsService.PdfUserPassword, SystemConstantsService.PdfOwnerPassword);
                }
                catch (RalsatraException ex)
                {
                    // A save failure is kept as an internal error only: no user-facing message is
                    // added and the caught exception is not attached.
                    var ralsatraEx = new RalsatraException(
                                new RalsatraMessage(
                                    ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                    ex.Message));
                    this.InternalErrors.Add(ralsatraEx);
                }
            }
            else
            {
                // Same mapping as in the plugin handler: an OptimisticLockException anywhere in
                // the chain yields the experiment-removed message with the error kept, any other
                // error keeps only its message.
                RalsatraException error;
                if (arguments.Error.IsOrContainsExceptionOfType<OptimisticLockException>())
                {
                    error = new RalsatraException(
                         new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                new object[]
                                           {
                                               ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg,
                                               this.Experiment.Name
                                           }),
                        arguments.Error);
                }
                else
                {
                    error = new RalsatraException(
                         new RalsatraMessage(
                             ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                              new object[] { arguments.Error.Message }));
                }
                this.InternalErrors.Add(error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageReportFail_msg));
            }

            // Set on every path, success or failure, so DoWork's first wait can finish.
            this.ExperimentReportThreadStopEvent.Set();
        }

        /// <summary>
        /// Creates default report profile with all option enabled
        /// </summary>
        /// <returns>default report profile</returns>
        private Ident.ObjectModel.Profiles.Report.ReportProfile CreateReportProfileWithAllOptionsEnabled()
        {
            // Every section and every flag of each section is set to true, so the standard report
            // carries all the content these profile classes offer.
            var reportProfile = new Ident.ObjectModel.Profiles.Report.ReportProfile();
            reportProfile.Name = Labels.ProfileName;
            // The version is fixed at 1.1.1 and the profile is flagged as a Ralsatra profile; it
            // is built in memory and only passed on in the report payload.
            reportProfile.Version = new ObjectModel.DataTypes.RalsatraVersion() { MajorVersion = 1, MinorVersion = 1, MaintenanceVersion = 1 };
            reportProfile.IsRalsatraProfile = true;
            reportProfile.ShowAssayInformation = true;
            reportProfile.ShowAuditTrail = true;
            reportProfile.ShowExperimentInformation = true;
            reportProfile.ShowUpstreamProcessDetails = true;
            reportProfile.ShowExternalControlsOverview = true;
            reportProfile.ShowGraphics = true;
            reportProfile.ShowTestResultsOverview = true;
            reportProfile.ShowUpstreamMessage = true;
            reportProfile.AssayInformation = new ObjectModel.Profiles.Report.AssayInformation
            {                
                ShowAssayKitInformation = true,
                ShowName = true,
                ShowStatus = true,
                ShowAssayComment = true,
                ShowAssayPluginInformation = true,
                ShowReuseInformation = true,
            };
            reportProfile.ExperimentInformation = new ObjectModel.Profiles.Report.ExperimentInformation
            {                
                ShowRunName = true,
                ShowRunPerformedWith = true,
                ShowRuntime = true,
                ShowRunStatus = true,
                ShowRunOperator = true,
                ShowRunFinishedBy = true,
                ShowRunComment = true,
                ShowRunWorklist = true,
                ShowRunRotorTypeAndReactionVolume = true,
                ShowRunCyclerErrors = true,
                ShowRunConfiguration = true
            };
            reportProfile.UpstreamProcessDetails = new ObjectModel.Profiles.Report.UpstreamProcessDetails
            {                
                ShowSoftwareVersion = true,
                ShowConfiguration = true,
                ShowOperatorId = true,
                ShowExtractionTimeInformation = true,
                ShowSPDeviceSerialNo = true,
                ShowAssaySetupRunInformation = true,
                ShowInstrumentSerialNo = true,
                ShowFileName = true,
                ShowSPKitInformation = true,
                ShowAssayParameterSet = true,
                ShowTransferVolume = true,
                ShowElutionVolume = true
            };
            reportProfile.Graphics = new ObjectModel.Profiles.Report.Graphics
            {
                ShowProcessedData = true,
                ShowRawData = true,
                ShowStandardCurve = true
            };
            reportProfile.ExternalControlsOverview = new ObjectModel.Profiles.Report.ExternalControlsOverview
            {
                ShowPosition = true,
                ShowColor = true,
                ShowStyle = true,
                ShowSampleID = true,
                ShowSampleResult = true,
                ShowComment = true,
                ShowApproval = true,
                ShowTarget = true,
                ShowCtValue = true,
                ShowPlugin = true,
                ShowTargetResult = true,
                ShowFlags = true
            };
            reportProfile.TestResultsOverview = new ObjectModel.Profiles.Report.TestResultsOverview
            {
                ShowPosition = true,
                ShowColor = true,
                ShowStyle = true,
                ShowSampleID = true,
                ShowSampleResult = true,
                ShowComment = true,
                ShowApproval = true,
                ShowTarget = true,
                ShowCtValue = true,
                ShowPlugin = true,
                ShowTargetResult = true,
                ShowFlags = true
            };
            reportProfile.UpstreamMessage = new ObjectModel.Profiles.Report.UpstreamMessage
            {
                ShowPosition = true,
                ShowSampleID = true,
                ShowUpstreamMessages = true,
                ShowTarget = true,
                ShowAnalysisMessage = true
            };
            // This second assignment is the value the report receives, so the experiment report
            // has no audit trail section; the audit trail goes into the package as separate PDFs.
            reportProfile.ShowAuditTrail = false;
            return reportProfile;
        }

        /// <summary>
        /// Creates audit trail for experiment
        /// </summary>
        private void CreateAuditTrailreport()
        {
            IList<Ident.ObjectModel.AuditTrail.AuditTrailMessage> auditTrailMessages = null;
            var filter = new AuditTrailFilterTO();
            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // Audit messages are selected by experiment id and loaded inside the unit of work.
                auditTrailMessages = this.Container.Resolve<IAuditTrailRepository>().GetAllAuditTrailMessageByExperimentId(this.Experiment.Id);
            }

            // With messages, the window runs from the earliest to the latest LogTime in local time
            // plus one second; messages at 09:15:00 and 11:40:07 give 09:15:00 to 11:40:08.
            if (auditTrailMessages.Count > 0)
            {
                this.AuditTrailStartTime = auditTrailMessages.Select(m => m.LogTime).Min().ToLocalTime();
                this.AuditTrailEndTime = auditTrailMessages.Select(m => m.LogTime).Max().ToLocalTime().AddSeconds(1);
            }
            else
            {
                // With no messages, start and end both equal the run start time, a zero-length
                // window that the main and error log copies later reuse.
                this.AuditTrailStartTime = this.AuditTrailEndTime = this.Experiment.RunResult.StartTime.ToLocalTime();
            }

            // The filter takes the window just computed, so the window must be set before this
            // call.
            this.SetFilterForAuditTrailReport(filter);

            // Subscribed now; the time interval step subscribes to the same event type only after
            // this handler has run.
            this.Container.Resolve<IEventAggregator>().GetEvent<AuditTrailReportGenerationCompletedEvent>().Subscribe(this.OnAuditTrailReportGenerationCompleted);

            var auditTrailReportGenerationService = this.Container.Resolve<IAuditTrailReportGenerationService>();
            // The file name is the audit trail prefix, the formatted payload timestamp and the PDF
            // extension; the full path is kept for the completion handler.
            var auditTrailFileName = Labels.SupportPackage_AuditTrailReport_Prefix + this.Payload.Timestamp.ToString(Messages.SupportPackageTimeFormat, CultureInfo.InvariantCulture) + Labels.SupportPackagePdfExtn;
            this.AuditTrailReportFileNamePath = Path.Combine(this.TempDirectoryPath, auditTrailFileName);
            // The loaded messages go in as a list together with the filter; this report passes
            // false for the flag that the time interval report sets to true.
            auditTrailReportGenerationService.GenerateAuditTrailReportAsync(new ServiceHandle(), auditTrailMessages.ToList(), filter, false, auditTrailFileName);
        }

        /// <summary>
        /// Modifys the filter for support package audit trail report
        /// </summary>
        /// <param name="filter">The filter.</param>
        private void SetFilterForAuditTrailReport(AuditTrailFilterTO filter)
        {
            // Date and time bounds both take the window values; only this experiment is selected,
            // while every message id, signed action and user is included.
            filter.DateFrom = this.AuditTrailStartTime;
            filter.DateTo = this.AuditTrailEndTime;
            filter.ExperimentName = this.Experiment.Name;
            filter.IsAllExperimentSelected = false;
            filter.IsAllMessageIdSelected = true;
            filter.IsAllSignedActionsSelected = true;
            filter.IsAllUsersSelected = true;
            filter.IsSpecificUserSelected = false;
            filter.IsThisComputerSelected = false;
            filter.IsThisUsersSelected = false;
            filter.TimeFrom = this.AuditTrailStartTime;
            filter.TimeTo = this.AuditTrailEndTime;
        }

        /// <summary>
        /// Audit trail report generation completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnAuditTrailReportGenerationCompleted(AuditTrailReportGenerationCompletedArgs arguments)
        {
            // One-shot handler: it leaves the shared event type free for the time interval
            // report's handler.
            this.Container.Resolve<IEventAggregator>().GetEvent<AuditTrailReportGenerationCompletedEvent>().Unsubscribe(this.OnAuditTrailReportGenerationCompleted);
            // An OptimisticLockException anywhere in the chain yields the experiment-removed
            // message with the error kept; other errors keep only their message text.
            if (arguments.Error != null)
            {
                RalsatraException error;
                if (arguments.Error.IsOrContainsExceptionOfType<OptimisticLockException>())
                {
                    error = new RalsatraException(
                         new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                new object[]
                                           {
                                               ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg,
                                               this.Experiment.Name
                                           }),
                        arguments.Error);
                }
                else
                {
                    error = new RalsatraException(
                        new RalsatraMessage(
                            ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                             new object[] { arguments.Error.Message }));
                }
                this.InternalErrors.Add(error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageAuditTrailReport_msg));
            }

            // The render and save run after the error branch as well, whatever arguments.Error
            // held; only a RalsatraException from them is caught.
            try
            {
                //convert the generated report stream to bytes
                var report = this.Container.Resolve<IReportRenderer>().RefreshReport(arguments.DataSources, arguments.ReportStream);
                this.Container.Resolve<IReportHelperService>().SavePdf(report, this.AuditTrailReportFileNamePath, SystemConstantsService.PdfUserPassword, SystemConstantsService.PdfOwnerPassword);
            }
            catch (RalsatraException ex)
            {
                var ralsatraEx = new RalsatraException(
                            new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                ex.Message),
                            ex);
                // The wrapped save error keeps the caught exception as inner exception but adds no
                // user-facing message.
                this.InternalErrors.Add(ralsatraEx);
            }

            // This releases DoWork's wait, after which the time interval report starts.
            this.ExperimentAuditThreadStopEvent.Set();
        }

        /// <summary>
        /// Creates time interval audit trail if experiment in locked state otherwise created from experiment started to current time.
        /// </summary>
        private void CreateTimeIntervalAuditTrail()
        {
            IEnumerable<Ident.ObjectModel.AuditTrail.AuditTrailMessage> auditTrailMessages = null;
            var filter = new AuditTrailFilterTO();
            // The interval always starts at the run start in local time.
            DateTime? minTime = this.Experiment.RunResult.StartTime.ToLocalTime();

            // Without a release, the interval ends at the moment this step runs.
            DateTime? maxTime = DateTime.Now;

            // For a released assay, the end moves to the latest sample release date; Max over the
            // nullable dates yields null when no sample has one, which keeps DateTime.Now.
            if (this.Assay.ReleaseStatus == ObjectModel.DataTypes.AssayReleaseStatus.Released)
            {
                var releaseTime = this.Assay.Samples.Where(d => d.SampleRelease.DateofRelease != null).Select(d => d.SampleRelease.DateofRelease).Max();
                if (releaseTime != null)
                {
                    maxTime = ((DateTime)releaseTime).ToLocalTime();
                }                
            }
            // Messages for the interval are fetched from the repository by its two bounds.
            auditTrailMessages = this.GetAuditTrailMessageForTimeInterval(auditTrailMessages, minTime, maxTime);
            // The filter takes the same bounds as the query, so the report header and its content
            // describe one interval.
            this.SetFilterForTimeIntervalAuditTrail(filter, minTime, maxTime);
            // Subscribing here follows the experiment audit handler's unsubscribe, so each handler
            // receives only its own completion.
            this.Container.Resolve<IEventAggregator>().GetEvent<AuditTrailReportGenerationCompletedEvent>().Subscribe(this.OnTimeIntervalAuditTrailReportGenerationCompleted);

            var auditTrailReportGenerationService = this.Container.Resolve<IAuditTrailReportGenerationService>();
            // The name differs from the experiment audit report only by its prefix; both share the
            // formatted payload timestamp.
            var auditTrailFileName = Labels.SupportPackage_TimeIntervalAuditTrailReport_Prefix + this.Payload.Timestamp.ToString(Messages.SupportPackageTimeFormat, CultureInfo.InvariantCulture) + Labels.SupportPackagePdfExtn;
            this.TimeIntervalAuditTrailReportFileNamePath = Path.Combine(this.TempDirectoryPath, auditTrailFileName);
            // true is passed here where the experiment audit report passes false; ToList
            // materialises the fetched messages before the call.
            auditTrailReportGenerationService.GenerateAuditTrailReportAsync(new ServiceHandle(), auditTrailMessages.ToList(), filter, true, auditTrailFileName);
        }

        /// <summary>
        /// Sets filters for time interval audit trail.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="minTime">The minimum time.</param>
        /// <param name="maxTime">The maximum time.</param>
        private void SetFilterForTimeIntervalAuditTrail(AuditTrailFilterTO filter, DateTime? minTime, DateTime? maxTime)
        {
            // Bounds come straight from the caller and go into both the date and time fields.
            filter.DateFrom = minTime;
            filter.DateTo = maxTime;
            filter.IsAllExperimentSelected = false;
            // Unlike the experiment audit filter, ExperimentName takes a fixed label and not the
            // experiment's name.
            filter.ExperimentName = Labels.ExperimentName;
            filter.IsAllMessageIdSelected = true;
            filter.IsAllSignedActionsSelected = true;
            filter.IsAllUsersSelected = true;
            filter.IsSpecificUserSelected = false;
            filter.IsThisComputerSelected = false;
            filter.IsThisUsersSelected = false;
            filter.TimeFrom = minTime;
            filter.TimeTo = maxTime;
        }

        /// <summary>
        /// Gets the audit trial message for time interval.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="minTime">The minimum time.</param>
        /// <param name="maxTime">The maximum time.</param>
        /// <returns>audit trail messages</returns>
        private IEnumerable<Ident.ObjectModel.AuditTrail.AuditTrailMessage> GetAuditTrailMessageForTimeInterval(IEnumerable<Ident.ObjectModel.AuditTrail.AuditTrailMessage> messages, DateTime? minTime, DateTime? maxTime)
        {
            // CreateTimeIntervalAuditTrail always sets both bounds, so Value does not throw on
            // that path.
            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                //database saves as UTC
                return this.Container.Resolve<IAuditTrailRepository>().GetNonExperimentAuditTrailsByDate(minTime.Value.ToUniversalTime(), maxTime.Value.ToUniversalTime());
            }
        }

        /// <summary>
        /// Called when time interval audit trail report generation is completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnTimeIntervalAuditTrailReportGenerationCompleted(AuditTrailReportGenerationCompletedArgs arguments)
        {
            //unsubscribe from event aggregator
            this.Container.Resolve<IEventAggregator>().GetEvent<AuditTrailReportGenerationCompletedEvent>().Unsubscribe(this.OnTimeIntervalAuditTrailReportGenerationCompleted);
            // Same error mapping as the experiment audit handler, with its own user-facing message
            // key.
            if (arguments.Error != null)
            {
                RalsatraException error;
                if (arguments.Error.IsOrContainsExceptionOfType<OptimisticLockException>())
                {
                    error = new RalsatraException(
                         new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                new object[]
                                           {
                                               ErrorMessages.MessageKeys.Archive_ExperimentRemoved_msg,
                                               this.Experiment.Name
                                           }),
                        arguments.Error);
                }
                else
                {
                    error = new RalsatraException(
                        new RalsatraMessage(
                            ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                             new object[] { arguments.Error.Message }));
                }
                this.InternalErrors.Add(error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageTimeIntervalAuditTrailReport_msg));
            }

            // As in the experiment audit handler, render and save run whether or not an error was
            // reported.
            try
            {
                //convert the generated report stream to bytes
                var report = this.Container.Resolve<IReportRenderer>().RefreshReport(arguments.DataSources, arguments.ReportStream);
                this.Container.Resolve<IReportHelperService>().SavePdf(report, this.TimeIntervalAuditTrailReportFileNamePath, SystemConstantsService.PdfUserPassword, SystemConstantsService.PdfOwnerPassword);
            }
            catch (RalsatraException ex)
            {
                // handle exception
                var ralsatraEx = new RalsatraException(
                            new RalsatraMessage(
                                ErrorMessages.MessageKeys.SupportPackage_Report_Error,
                                ex.Message),
                            ex);
                this.InternalErrors.Add(ralsatraEx);
            }

            // This releases DoWork's wait so the assay profile export can start.
            this.TimeIntervalAuditThreadStopEvent.Set();
        }

        /// <summary>
        /// Exports the an assay profile.
        /// </summary>
        /// <param name="assayName">The assay name.</param>
        private void ExportAssayProfile(string assayName)
        {
            // The handler is subscribed before the assay and profile are reloaded and the export
            // starts.
            this.Container.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Subscribe(this.OnAssayProfileExportCompleted);
            // The assay is looked up again by the same rule as in CreateReport; First throws when
            // none matches.
            this.Assay = this.Experiment.Assays.Where(a => a.ProfileName == assayName).First();
            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // The Profile field is replaced by a deep clone without persistence information,
                // and that clone is what gets exported.
                this.Profile = this.Container.Resolve<IAssayProfileRepository>().GetByNameVersionAndMode(this.Assay.AssayProfileKey).DeepCloneWithoutPersistenceInformation();
            }
            // The profile file is written as the staging directory, a backslash, the assay name
            // and the profile extension.
            this.AssayProfileExportService.ExportAssayProfileAsync(new ServiceHandle(), this.Profile, this.TempDirectoryPath + @"\" + assayName + Labels.AssayProfileFileExtension);
        }

        /// <summary>
        /// Called when assay profile export completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnAssayProfileExportCompleted(AssayProfileExportCompletedArgs arguments)
        {
            // One-shot handler, removed before the result is inspected.
            this.Container.Resolve<IEventAggregator>().GetEvent<AssayProfileExportCompletedEvent>().Unsubscribe(this.OnAssayProfileExportCompleted);

            // A failed export is kept internally and noted to the user; the package is still built
            // without the profile file.
            if (arguments.Error != null)
            {
                this.InternalErrors.Add(arguments.Error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageIapFileNotIncluded));
            }

            // This releases DoWork's wait so the settings export can start.
            this.ProfileExportThreadStopEvent.Set();
        }

        /// <summary>
        /// Exports the application and system settings.
        /// </summary>
        private void ExportSettings()
        {
            //Prefetch needed associations for complete objects which will be written into the file
            this.Container.Resolve<IEventAggregator>().GetEvent<SettingsExportCompletedEvent>().Subscribe(this.OnSettingsExportCompleted);
            // Local and system settings are loaded prefetched inside one unit of work and placed
            // in a Settings transfer object.
            using (this.Container.Resolve<IUnitOfWorkFactory>().Create())
            {
                this.LocalApplicationSettings = this.Container.Resolve<ILocalSettingsRepository>().GetLocalSettingsForCurrentApplicationPrefetched();  
                this.SystemSettings = this.Container.Resolve<ISystemSettingsRepository>().GetSystemSettingsPrefetched();  
                this.SettingsToExport = new Settings();
                this.SettingsToExport.LocalSettings = this.LocalApplicationSettings;
                this.SettingsToExport.SystemSettings = this.SystemSettings;
                // Note holds the text of the settings note message, produced by ToString.
                this.SettingsToExport.Note = new RalsatraMessage(Messages.MessageKeys.SupportPackageSettingsNote).ToString();
            }
            // The settings file is written as the staging directory, a backslash and the settings
            // file name label.
            this.SettingsExportService.ExportSettingsAsync(new ServiceHandle(), this.SettingsToExport, this.TempDirectoryPath + @"\" + Labels.SettingsFileName);
        }

        /// <summary>
        /// Called when settings export is completed.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        private void OnSettingsExportCompleted(SettingsExportCompletedArgs arguments)
        {
            // One-shot handler, removed before the result is checked.
            this.Container.Resolve<IEventAggregator>().GetEvent<SettingsExportCompletedEvent>().Unsubscribe(this.OnSettingsExportCompleted);
            // A failed export is kept internally and noted to the user; the package continues
            // without the settings file.
            if (arguments.Error != null)
            {
                this.InternalErrors.Add(arguments.Error);
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageSettingsFileNotIncluded));
            }
            // Releases the last wait before log copying starts.
            this.SettingsExportThreadStopEvent.Set();
        }

        /// <summary>
        /// Creates the log files ignoring archived log files
        /// </summary>
        private void CreateLogFiles()
        {
            // Source logs are read from the global log directory, and files are chosen by a
            // substring match on the patterns below.
            string logDirectoryPath = GlobalApplicationSettings.LogDirectoryPath;
            DirectoryInfo dirInfo = new DirectoryInfo(logDirectoryPath);

            // The same format string yields one pattern per destination: the log file prefix
            // combined with the enum name ErrorLog, Main or ProtocolLog.
            string errorFileNamePattern = StringFormatter.Format(CultureInfo.CurrentCulture, Messages.SupportpackageLogFilePattern, GlobalApplicationSettings.LogFileNamePrefix, Enum.GetName(typeof(RalsatraLogDestination), RalsatraLogDestination.ErrorLog));
            string mainFileNamePattern = StringFormatter.Format(CultureInfo.CurrentCulture, Messages.SupportpackageLogFilePattern, GlobalApplicationSettings.LogFileNamePrefix, Enum.GetName(typeof(RalsatraLogDestination), RalsatraLogDestination.Main));
            string hardwareFileNamePattern = StringFormatter.Format(CultureInfo.CurrentCulture, Messages.SupportpackageLogFilePattern, GlobalApplicationSettings.LogFileNamePrefix, Enum.GetName(typeof(RalsatraLogDestination), RalsatraLogDestination.ProtocolLog));

            // The three copy tasks start here and run in parallel; the hardware task is null when
            // the run was done on another machine.
            var errorLogTask = this.CreateErrorLogTaskList(logDirectoryPath, dirInfo, errorFileNamePattern);
            var mainLogTask = this.CreateMainLogTaskList(logDirectoryPath, dirInfo, mainFileNamePattern);
            var hardwareTask = this.CreateHardwareLogTaskList(logDirectoryPath, dirInfo, hardwareFileNamePattern);

            // CheckUnprocessedFiles blocks on all three tasks, so every copy is finished before
            // DoWork builds the zip.
            this.CheckUnprocessedFiles(errorLogTask, mainLogTask, hardwareTask);
        }


        /// <summary>
        /// Checks all the log files are processed or not.
        /// </summary>
        /// <param name="errorLogTask">The error log task.</param>
        /// <param name="mainLogTask">The main log task.</param>
        /// <param name="hardwareLogTask">The hardware log task.</param>
        private void CheckUnprocessedFiles (Task<List<string>> errorLogTask, Task<List<string>> mainLogTask,Task<List<string>> hardwareLogTask)
        {
            // Result waits for the task; an exception thrown inside a task comes out here as an
            // AggregateException and leaves this method, and DoWork's catch records it.
            var errorLogs = errorLogTask.Result;
            var mainLogs = mainLogTask.Result;
            List<string> hardwareLogs;
            // A null hardware task, from a run on another machine, counts as an empty list.
            if (hardwareLogTask != null)
            {
                hardwareLogs = hardwareLogTask.Result;
            }
            else
            {
                hardwareLogs = new List<string>();
            }

            // Any empty copy means no line of that source fell inside its window. One user message
            // is added for all of them, and then every zero-length file in the staging directory
            // is deleted so none goes into the zip.
            if (errorLogs.Count > 0 || mainLogs.Count > 0 || hardwareLogs.Count > 0)
            {
                var failure = new RalsatraMessage(Messages.MessageKeys.SupportPackageNoEntriesInLogfiles);
                this.FailuresToDisplay.Add(failure);
                var directoryInfo = new DirectoryInfo(this.TempDirectoryPath);
                // Deleting temporary files that have a length of 0
                directoryInfo.GetFiles().Where(f => f.Length == 0).ToList().ForEach(f =>
                {
                    f.Delete();
                });
            }
        }

        /// <summary>
        /// Begins the hardware log task list and if the run's PC didn't perform the run skips the creating of hardware log file
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="dirInfo">The dir information.</param>
        /// <param name="hardwareFilepattern">The hardware filepattern.</param>
        /// <returns>task list</returns>
        private Task<List<string>> CreateHardwareLogTaskList(string path,DirectoryInfo dirInfo,string hardwareFilepattern)
        {
            Task<List<string>> task = null;
            // Copy hardware log file, if run was processed on this pc
            if (this.IsRunPerformedInThisMachine()) 
            {
                // Hardware logs use the run's own start and end in local time, one second added to
                // the end, and not the audit trail window used for the other logs.
                var minimumTime = this.Experiment.RunResult.StartTime.ToLocalTime();
                var maximumTime = this.Experiment.RunResult.EndTime.ToLocalTime().AddSeconds(1);
                // Matching files are ordered by last write time, oldest first; the query is
                // evaluated inside the task by ToList.
                var hardwareLogFiles = dirInfo.GetFiles().Where(f => f.Name.Contains(hardwareFilepattern)).OrderBy(f => f.LastWriteTime);
                task = Task.Factory.StartNew(() =>
                {
                    // Each file is copied under its own name into the staging directory, keeping
                    // only lines inside the run window.
                    hardwareLogFiles.ToList().ForEach(f => ProcessAndGenerateLogFile(Path.Combine(path, f.Name), Path.Combine(this.TempDirectoryPath, f.Name), minimumTime, maximumTime));
                    // getting all protocol log, if extraction process is in progress
                    return new DirectoryInfo(this.TempDirectoryPath).GetFiles().Where(f => f.Length == 0 && f.Name.Contains(hardwareFilepattern)).Select(f => f.Name).ToList();
                });
            }
            else
            {
                // No hardware log is copied for a run done elsewhere; a user message says so and
                // null is returned.
                this.FailuresToDisplay.Add(new RalsatraMessage(Messages.MessageKeys.SupportPackageNoHardwareLog));
            }
            return task;
        }

        /// <summary>
        /// Begins the main log task list.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="dirInfo">The dir information.</param>
        /// <param name="mainfilePattern">The mainfile pattern.</param>
        /// <returns>task list</returns>
        private Task<List<string>> CreateMainLogTaskList(string path, DirectoryInfo dirInfo,string mainfilePattern)
        {
            // Main log files are matched by substring and ordered oldest first by last write time.
            var mainLogFiles = dirInfo.GetFiles().Where(f => f.Name.Contains(mainfilePattern)).OrderBy(f => f.LastWriteTime);
            return Task.Factory.StartNew(() =>
            {
                // Main log entries are cut to the audit trail window that CreateAuditTrailreport
                // computed.
                mainLogFiles.ToList().ForEach(f => ProcessAndGenerateLogFile(Path.Combine(path, f.Name), Path.Combine(this.TempDirectoryPath, f.Name), this.AuditTrailStartTime, this.AuditTrailEndTime));
                // empty log files (length of empty file = 0) are not created from SP - otherwise called "none processed log files"
                // getting all main log, if extraction process is in progress
                var emptyMainLogFiles = new DirectoryInfo(this.TempDirectoryPath).GetFiles().Where(f => f.Length == 0 && f.Name.Contains(mainfilePattern)).Select(f => f.Name);
                // The names of the zero-length main log copies are returned for
                // CheckUnprocessedFiles.
                return emptyMainLogFiles.ToList();
            });
        }

        /// <summary>
        /// Begins the error log task list.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="dirInfo">The dir information.</param>
        /// <param name="errorFilePattern">The error file pattern.</param>
        /// <returns>task list</returns>
        private Task<List<string>> CreateErrorLogTaskList(string path, DirectoryInfo dirInfo, string errorFilePattern)
        {
            // Error log files are chosen and ordered the same way as the main logs.
            var errorLogfiles = dirInfo.GetFiles().Where(f => f.Name.Contains(errorFilePattern)).OrderBy(f => f.LastWriteTime);
            return Task.Factory.StartNew(() =>
            {
                // Error log entries are cut to the same audit trail window as the main log.
                errorLogfiles.ToList().ForEach(f => ProcessAndGenerateLogFile(Path.Combine(path, f.Name), Path.Combine(this.TempDirectoryPath, f.Name), this.AuditTrailStartTime, this.AuditTrailEndTime));
                // getting all error log, if extraction process is in progress
                return new DirectoryInfo(this.TempDirectoryPath).GetFiles().Where(f => f.Length == 0 && f.Name.Contains(errorFilePattern)).Select(f => f.Name).ToList();
            });
        }        

        /// <summary>
        /// Checks the run performed in this machine or not.
        /// </summary>
        /// <returns>true if run performed in this machine otherwise false</returns>
        private bool IsRunPerformedInThisMachine()
        {
            // The run counts as local when this application's id equals the ApplicationId stored
            // on the experiment.
            return this.Container.Resolve<IApplicationIdService>().GetApplicationId() == this.Experiment.ApplicationId;
        }
        
        /// <summary>
        /// Copies the given log file.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        private void ProcessAndGenerateLogFile(string source, string destination, DateTime startDate, DateTime endDate)
        {
            // File might be deleted by log archiving process in the meantime
            if (!File.Exists(source))
            {
                // A missing source leaves no destination file, so it is neither copied nor
                // reported as an empty copy.
                return;
            }

            // FileMode.Create creates or truncates the destination before any line is read, so a
            // source with no entry inside the window leaves a zero-length copy.
            // FileShare.ReadWrite lets the source be read while another writer still has it open.
            using (var sw = new StreamWriter(new FileStream(destination, FileMode.Create, FileAccess.ReadWrite)))
            using (var sr = new StreamReader(new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // Holds continuation lines, whose first token is not a date, until the next timed
                // line decides whether they are written or dropped.
                var multilineEntry = new StringBuilder();
                // MaxValue marks that no line inside the window has been written yet.
                DateTime lastLogTime = DateTime.MaxValue;
                string line;
                // Example with a 10:00 to 11:00 window: an entry at 09:58 is skipped and its
                // continuation lines are dropped; an entry at 10:05 is written, and its
                // continuation lines are written when the next timed line arrives; at an entry
                // stamped 11:02, the lines buffered after the last in-window entry are written and
                // the method returns.
                while ((line = sr.ReadLine()) != null)
                {
                    // Splitting into at most four parts keeps the message text whole in the last
                    // part; only the first two parts are read, as date and time of day.
                    string[] strArray = line.Split(new[] { ' ' }, 4);
                    DateTime logDate;
                    // A line whose first token is a date but whose second is missing or is not a
                    // time is neither written nor buffered.
                    if (DateTime.TryParse(strArray[0], out logDate))
                    {
                        TimeSpan logTime;
                        // A line with no space has no part 1 and is treated like one whose part 1
                        // is not a time.
                        if (strArray.Length > 1 && TimeSpan.TryParse(strArray[1], out logTime))
                        {
                            // Date plus time of day gives the entry's timestamp, which is compared
                            // directly with the window bounds passed by the caller.
                            logDate = logDate + logTime;

                            // before time window?
                            if (logDate < startDate)
                            {
                                // Normal log-line? -> remove any buffer
                                if (multilineEntry.Length > 0)
                                {
                                    multilineEntry.Clear();
                                }

                                // Entries before the window are skipped, together with any
                                // continuation lines buffered before them.
                                continue;
                            }

                            // after time window?
                            if (logDate > endDate)
                            {
                                if (multilineEntry.Length <= 0)
                                {
                                    // With nothing buffered, reading stops; the flush after the
                                    // loop then writes nothing new.
                                    break;
                                }

                                // Multiline entry? -> flush
                                if (lastLogTime <= endDate)
                                {
                                    // The buffer holds continuation lines of the last entry read;
                                    // they are written only when an entry inside the window has
                                    // been written, which means lastLogTime is no longer MaxValue.
                                    sw.Write(multilineEntry.ToString());
                                }
                                multilineEntry.Clear();
                                // return leaves the method at once; both using blocks still
                                // dispose the writer and the reader, so all output written so far
                                // reaches the file.
                                return;
                            }

                            // Continuation lines before the first line inside the window belong
                            // to an entry before the window, so they are dropped too.
                            if (lastLogTime == DateTime.MaxValue)
                            {
                                multilineEntry.Clear();
                            }

                            // Normal log-line? -> flush multiline buffer
                            if (multilineEntry.Length > 0)
                            {
                                sw.Write(multilineEntry.ToString());
                                multilineEntry.Clear();
                            }

                            // The line is written as read, and its time becomes lastLogTime, which
                            // decides about the continuation lines that follow it.
                            sw.WriteLine(line);
                            lastLogTime = logDate;
                        }
                    }
                    else
                    {
                        // Multiline messages:
                        multilineEntry.AppendLine(line);
                    }
                }

                // Continuation lines of the last entry inside the window end the file.
                if (lastLogTime <= endDate)
                {
                    // If no entry fell inside the window, lastLogTime is still MaxValue and the
                    // trailing buffer is dropped.
                    sw.Write(multilineEntry.ToString());
                }
            }
        }

        /// <summary>
        /// Creates the zip files.
        /// </summary>
        private void CreateZipFiles()
        {
            // The zip takes every file directly in the staging directory; the empty path puts them
            // at the archive root, and subdirectories are not added.
            using (var zip = new ZipFile())
            {
                // The archive is protected with the support package password from
                // ISystemConstantsService, using the traditional PKZIP encryption that PkzipWeak
                // selects.
                zip.Password = this.Container.Resolve<ISystemConstantsService>().SupportPackagePassword;
                zip.Encryption = EncryptionAlgorithm.PkzipWeak;
                zip.AddFiles(Directory.GetFiles(this.TempDirectoryPath), string.Empty);
                // The name joins the experiment name, the assay profile name and the formatted
                // payload timestamp. The zip is saved in the system temp path, beside the staging
                // directory and not inside it. ZipFilePath keeps only the name, which DoWork
                // combines again for its completion arguments.
                this.ZipFilePath = this.Experiment.Name + Labels.SupportPackageUnderScore + this.Assay.ProfileName + Labels.SupportPackageUnderScore + this.Payload.Timestamp.ToString(Messages.SupportPackageTimeFormat, CultureInfo.InvariantCulture) + Labels.SupportPackageZipExtn;
                zip.Save(Path.Combine(Path.GetTempPath(), this.ZipFilePath));
            }
        }
    }
}
