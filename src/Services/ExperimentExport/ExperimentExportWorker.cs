/*
 * Runs one export request on a worker thread. DoWork casts its data to an ExperimentExportPayload
 * and, for each experiment, picks a target path and calls Export. Export chooses by export type:
 * the rex file export, the RGAM export service resolved from the container, or a zip of both. The
 * rex file service reports its result through an event, so ExportRexFile waits on that event and
 * turns the call into a blocking one. Outcomes collect in three lists that feed both the normal
 * completed arguments and the ones built after an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Ident.Infrastructure.Interfaces.RexHandling;
using Ident.Infrastructure.Services.RexAndRetFileServices.RexExport;
using Ident.Infrastructure.Services.RGAMImportExport;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Experiments;
using Ident.ResultExplorer.Events.ExperimentExport;
using Ident.ResultExplorer.Resources;
using Ionic.Zip;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Services.ExperimentExport
{
    /// <summary>
    /// Writes the experiments of one export request as raw data (rex file), RGAM file or zip
    /// archive of both, and reports every experiment's outcome in one completed event.
    /// </summary>
    public class ExperimentExportWorker : WorkerThreadBase<ExperimentExportCompletedEvent, ExperimentExportCompletedArgs, ExperimentExportProgressEvent, ExperimentExportProgressArgs>
    {
        #region Fields

        /// <summary>
        /// This extension is used both for RGAM targets in a folder and for the RGAM entry inside a
        /// zip archive.
        /// </summary>
        private const string RgamFileExtension = ".rgam";

        private readonly IUnityContainer container;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Failures are added to this list and to informationFailed together, so entry i here is
        /// the error of the experiment at entry i there.
        /// </summary>
        private readonly List<RalsatraException> errors = new List<RalsatraException>();
        private readonly List<RalsatraMessage> informationSuccess = new List<RalsatraMessage>();
        private readonly List<RalsatraMessage> informationFailed = new List<RalsatraMessage>();
        /// <summary>
        /// This is set only when DoWork starts, so it is still null in exception arguments built
        /// before that.
        /// </summary>
        private ExperimentExportPayload payload;

        #endregion

        #region Constructor

        public ExperimentExportWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, IUnityContainer container)
            : base(name, handle, eventAggregator, dispatcher, logger)
        {
            this.container = container;
            this.eventAggregator = eventAggregator;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Exports each experiment of the payload on its own: one that cannot be written lands in
        /// the failed list with its error, and the others are still written.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Any failure of one experiment is reported the same way.")]
        public override void DoWork(object data)
        {
            // The cast throws an InvalidCastException if the data is not an
            // ExperimentExportPayload.
            this.payload = (ExperimentExportPayload)data;
            ExperimentExportType type = this.payload.SelectedExportType;
            // The "All" types write every experiment into the chosen folder under its own name;
            // the others write the one experiment to the chosen file.
            bool intoFolder = type == ExperimentExportType.AllRawData || type == ExperimentExportType.AllRGAMFile || type == ExperimentExportType.AllZipArchive;
            foreach (Experiment experiment in this.payload.ExperimentsToExport)
            {
                // Stopping is checked only between experiments, so an export already under way
                // finishes first. The experiments not yet reached appear in neither outcome list.
                if (this.ShouldStop())
                {
                    break;
                }

                // The key is the experiment's name. This lookup sits outside the try, so a missing
                // key is not recorded as that experiment's failure.
                RalsatraMessage information = this.payload.AssayInExperimentInfoDictionary[experiment.Name];
                // For example, the "All" RGAM type with folder "out" and experiment "E1" gives
                // Path.Combine("out", "E1.rgam"), which is "out\E1.rgam". Single types use the
                // payload path unchanged.
                string path = intoFolder ? Path.Combine(this.payload.FilePathToSaveExperiment, experiment.Name + GetExtension(type)) : this.payload.FilePathToSaveExperiment;
                try
                {
                    this.Export(experiment, type, path);
                    this.informationSuccess.Add(information);
                }
                catch (Exception ex)
                {
                    // A failure that is not a RalsatraException is wrapped with its own message as
                    // the text, and the original is kept as the inner exception.
                    this.errors.Add(ex as RalsatraException ?? new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex));
                    this.informationFailed.Add(information);
                }
            }

            // The error is null because per-experiment failures travel in the lists. The second
            // argument records whether a stop was requested, so a cut-short run is reported too.
            this.SendCompletedEvent(new ExperimentExportCompletedArgs(null, this.ShouldStop(), this.Handle, this.payload, this.errors, this.informationSuccess, this.informationFailed));
        }

        /// <summary>
        /// The lists hold only the outcomes gathered before the exception. A non-Ralsatra exception
        /// is wrapped in the same way as in DoWork.
        /// </summary>
        protected override ExperimentExportCompletedArgs CreateExceptionArguments(Exception ex)
        {
            var error = ex as RalsatraException ?? new RalsatraException(new FixedValueRalsatraMessage(ex.Message), ex);
            return new ExperimentExportCompletedArgs(error, this.ShouldStop(), this.Handle, this.payload, this.errors, this.informationSuccess, this.informationFailed);
        }

        /// <summary>
        /// DoWork calls this only for the "All" types, but the single types map to the same
        /// extensions.
        /// </summary>
        private static string GetExtension(ExperimentExportType type)
        {
            switch (type)
            {
                case ExperimentExportType.RawData:
                case ExperimentExportType.AllRawData:
                    return Labels.RexFileExtension;
                case ExperimentExportType.RGAM:
                case ExperimentExportType.AllRGAMFile:
                    return RgamFileExtension;
                default:
                    // Any type not listed above, including both zip types, gets the zip extension.
                    // This matches Export's default branch.
                    return Labels.SupportPackageZipExtn;
            }
        }

        private void Export(Experiment experiment, ExperimentExportType type, string path)
        {
            switch (type)
            {
                case ExperimentExportType.RawData:
                case ExperimentExportType.AllRawData:
                    this.ExportRexFile(experiment, path);
                    break;
                case ExperimentExportType.RGAM:
                case ExperimentExportType.AllRGAMFile:
                    this.container.Resolve<IRGAMExperimentExportService>().ExportExperiment(experiment, path);
                    break;
                // As in GetExtension, every type not named above is exported as a zip archive.
                default:
                    this.ExportZipArchive(experiment, path);
                    break;
            }
        }

        /// <summary>
        /// Writes the rex file and the RGAM file of the experiment into a staging folder and packs
        /// both into one zip archive at <paramref name="path"/>.
        /// </summary>
        private void ExportZipArchive(Experiment experiment, string path)
        {
            // A random name under the temp path keeps the staging files of different experiments
            // and runs apart.
            string stagingFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(stagingFolder);
            try
            {
                string rexFile = Path.Combine(stagingFolder, experiment.Name + Labels.RexFileExtension);
                string rgamFile = Path.Combine(stagingFolder, experiment.Name + RgamFileExtension);
                this.ExportRexFile(experiment, rexFile);
                this.container.Resolve<IRGAMExperimentExportService>().ExportExperiment(experiment, rgamFile);
                using (var zipFile = new ZipFile())
                {
                    // The empty directory path puts both files at the root of the archive, with no
                    // staging folder path inside it.
                    zipFile.AddFile(rexFile, string.Empty);
                    zipFile.AddFile(rgamFile, string.Empty);
                    zipFile.Save(path);
                }
            }
            finally
            {
                // The staging folder and both files in it are deleted recursively whether the
                // export succeeded or threw. Any exception still reaches DoWork after that.
                Directory.Delete(stagingFolder, true);
            }
        }

        /// <summary>
        /// Starts the rex file export and waits for its completed event; an export error is thrown.
        /// </summary>
        private void ExportRexFile(Experiment experiment, string path)
        {
            // A new handle per call lets the filter below pick out this export's completion from
            // any other rex export running at the same time.
            var handle = new ServiceHandle();
            RexFileExportCompletedArgs result = null;
            using (var completed = new ManualResetEvent(false))
            {
                // Publishing happens on the service's thread, which sets the wait handle directly.
                // The handle stays signalled, so a completion published before WaitOne starts is
                // not lost.
                Action<RexFileExportCompletedArgs> onCompleted = args =>
                {
                    result = args;
                    completed.Set();
                };
                // Subscribed before the export starts, and only to this export's handle.
                var completedEvent = this.eventAggregator.GetEvent<RexFileExportCompletedEvent>();
                // The true argument keeps a strong reference to the local delegate, so it cannot
                // be collected before Unsubscribe runs.
                completedEvent.Subscribe(onCompleted, ThreadOption.PublisherThread, true, args => args.Handle == handle);
                try
                {
                    this.container.Resolve<IRexFileExportService>().ExportRexFileAsync(handle, new RexFileExportArgs(experiment, path));
                    // This waits with no timeout, so the thread blocks until a completed event
                    // with this handle is published.
                    completed.WaitOne();
                }
                finally
                {
                    completedEvent.Unsubscribe(onCompleted);
                }
            }

            // An error reported by the rex export is rethrown here. DoWork then records it for the
            // experiment, and a zip export lets its finally block run first.
            if (result.Error != null)
            {
                throw result.Error;
            }
        }

        #endregion
    }
}
