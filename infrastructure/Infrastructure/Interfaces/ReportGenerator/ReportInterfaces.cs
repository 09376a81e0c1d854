namespace Ident.Infrastructure.Interfaces.ReportGenerator
{
    using System.Collections.Generic;
    using System.IO;
    using Ident.Infrastructure.Reporting;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.AuditTrail;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;

    /// <summary>
    /// Builds the data of experiment reports.
    /// </summary>
    public interface IReportGenerationService
    {
        /// <summary>
        /// Builds the report data of the payload and publishes ReportGenerationCompletedEvent.
        /// </summary>
        void GenerateReportAsync(ServiceHandle handle, ReportPayload payload);
    }

    /// <summary>
    /// Builds the data of audit trail reports.
    /// </summary>
    public interface IAuditTrailReportGenerationService
    {
        /// <summary>
        /// Builds the report data of the messages, stating the filter they were selected by, and
        /// publishes AuditTrailReportGenerationCompletedEvent.
        /// </summary>
        void GenerateAuditTrailReportAsync(ServiceHandle handle, List<AuditTrailMessage> messages, AuditTrailFilterTO filter, bool isTimeIntervalReport, string reportFileName);
    }

    /// <summary>
    /// Renders report data (the host's report engine).
    /// </summary>
    public interface IReportRenderer
    {
        /// <summary>
        /// Renders the report layout with the data; the result goes to <see cref="IReportHelperService.SavePdf"/>.
        /// </summary>
        object RefreshReport(IDictionary<string, object> dataSources, Stream reportStream);
    }

    public interface IReportHelperService
    {
        /// <summary>
        /// Saves a rendered report as a PDF file protected by the passwords.
        /// </summary>
        void SavePdf(object report, string filePath, string userPassword, string ownerPassword);
    }
}
