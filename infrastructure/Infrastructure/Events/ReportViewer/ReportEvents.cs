namespace Ident.Infrastructure.Events.ReportViewer
{
    using System.Collections.Generic;
    using System.IO;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// The data of a report ready to be rendered: named data sources and the report layout.
    /// </summary>
    public abstract class ReportDataCompletedArgs : AsyncServiceCompletedArgs
    {
        protected ReportDataCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, IDictionary<string, object> dataSources, Stream reportStream)
            : base(error, canceled, handle)
        {
            this.DataSources = dataSources;
            this.ReportStream = reportStream;
        }

        public IDictionary<string, object> DataSources { get; }

        public Stream ReportStream { get; }
    }

    /// <summary>
    /// Published when the data of an experiment report was built.
    /// </summary>
    public class ReportGenerationCompletedEvent : AsyncServiceCompletedEvent<ReportGenerationCompletedArgs>
    {
    }

    public class ReportGenerationCompletedArgs : ReportDataCompletedArgs
    {
        public ReportGenerationCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, IDictionary<string, object> dataSources, Stream reportStream)
            : base(error, canceled, handle, dataSources, reportStream)
        {
        }
    }

    /// <summary>
    /// Published when the data of an audit trail report was built.
    /// </summary>
    public class AuditTrailReportGenerationCompletedEvent : AsyncServiceCompletedEvent<AuditTrailReportGenerationCompletedArgs>
    {
    }

    public class AuditTrailReportGenerationCompletedArgs : ReportDataCompletedArgs
    {
        public AuditTrailReportGenerationCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, IDictionary<string, object> dataSources, Stream reportStream)
            : base(error, canceled, handle, dataSources, reportStream)
        {
        }
    }

    /// <summary>
    /// Published when a plug-in wrote its report.
    /// </summary>
    public class PluginReportGenerationServiceCompletedEvent : AsyncServiceCompletedEvent<PluginReportGenerationServiceCompletedEventArgs>
    {
    }

    public class PluginReportGenerationServiceCompletedEventArgs : AsyncServiceCompletedArgs
    {
        public PluginReportGenerationServiceCompletedEventArgs(RalsatraException error, bool canceled, ServiceHandle handle, string filePath)
            : base(error, canceled, handle)
        {
            this.FilePath = filePath;
        }

        /// <summary>
        /// Gets the report file the plug-in wrote.
        /// </summary>
        public string FilePath { get; }
    }
}
