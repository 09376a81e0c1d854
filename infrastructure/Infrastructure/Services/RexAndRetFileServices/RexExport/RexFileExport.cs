/*
 * The arguments, completion event and service for exporting an experiment to a rex file in the
 * background. The service passes the experiment and path to the XML serialization service on a
 * worker thread. It then publishes RexFileExportCompletedEvent once, either with no error or with
 * the error the base built from the failure.
 */
namespace Ident.Infrastructure.Services.RexAndRetFileServices.RexExport
{
    using Ident.Infrastructure.Interfaces.RexHandling;
    using Ident.ObjectModel.Experiments;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// What a rex file export writes where.
    /// </summary>
    public class RexFileExportArgs
    {
        /// <summary>
        /// Both values are stored as given, without checks; the service reads them on the worker
        /// thread.
        /// </summary>
        public RexFileExportArgs(Experiment experiment, string path)
        {
            this.Experiment = experiment;
            this.Path = path;
        }

        public Experiment Experiment { get; }

        public string Path { get; }
    }

    /// <summary>
    /// Published once when a rex file export ended.
    /// </summary>
    public class RexFileExportCompletedEvent : AsyncServiceCompletedEvent<RexFileExportCompletedArgs>
    {
    }

    /// <summary>
    /// Carries only the error, canceled flag and handle, since the export returns no data.
    /// </summary>
    public class RexFileExportCompletedArgs : AsyncServiceCompletedArgs
    {
        public RexFileExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle)
            : base(error, canceled, handle)
        {
        }
    }

    /// <summary>
    /// Exports experiments to rex files: the experiment's XML written by the XML serialization
    /// service, replacing the file.
    /// </summary>
    public class RexFileExportService : BackgroundServiceBase, IRexFileExportService
    {
        private readonly IXmlSerializationService serializationService;

        public RexFileExportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IXmlSerializationService serializationService)
            : base(eventAggregator, logger, dispatcher)
        {
            this.serializationService = serializationService;
        }

        public void ExportRexFileAsync(ServiceHandle handle, RexFileExportArgs args)
        {
            this.Run<RexFileExportCompletedEvent, RexFileExportCompletedArgs>(
                handle,
                () =>
                {
                    // Overwrite is true, so an existing file is replaced. A write failure surfaces
                    // as XmlSerializationServiceException and reaches the error builder as a
                    // RalsatraException.
                    this.serializationService.Serialize(args.Experiment, args.Path, true);
                    // Success: no error, not canceled, the caller's handle.
                    return new RexFileExportCompletedArgs(null, false, handle);
                },
                error => new RexFileExportCompletedArgs(error, false, handle));
        }
    }
}
