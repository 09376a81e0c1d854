namespace Ident.Infrastructure.Services.RexAndRetFileServices.RexExport
{
    using System;
    using Ident.Infrastructure.Interfaces.RexHandling;
    using Ident.ObjectModel.Experiments;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// What a rex file export writes where.
    /// </summary>
    public class RexFileExportArgs
    {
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

    public class RexFileExportCompletedArgs : AsyncServiceCompletedArgs
    {
        public RexFileExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, string path)
            : base(error, canceled, handle)
        {
            this.Path = path;
        }

        /// <summary>
        /// Gets the file the experiment was written to.
        /// </summary>
        public string Path { get; }
    }

    /// <summary>
    /// Exports experiments to rex files.
    /// </summary>
    public class RexFileExportService : IRexFileExportService
    {
        public void ExportRexFileAsync(ServiceHandle handle, RexFileExportArgs args)
        {
            // TODO(services): write args.Experiment to args.Path on a worker and publish RexFileExportCompletedEvent.
            throw new NotImplementedException();
        }
    }
}
