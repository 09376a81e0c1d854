namespace Ident.Infrastructure.ResultExplorer.Events
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Published when an archived assay's view can or can no longer make a report.
    /// </summary>
    public class CanReportDataChangedEvent : EventAggregatorEventBase<CanReportDataChangedEventArgs>
    {
    }

    public class CanReportDataChangedEventArgs
    {
        public CanReportDataChangedEventArgs(int assayId, bool canReportData)
        {
            this.AssayId = assayId;
            this.CanReportData = canReportData;
        }

        public int AssayId { get; }

        public bool CanReportData { get; }
    }

    /// <summary>
    /// Asks the archived assay's view to make its report.
    /// </summary>
    public class ReportDataEvent : EventAggregatorEventBase<ReportDataEventArgs>
    {
    }

    public class ReportDataEventArgs
    {
        public ReportDataEventArgs(int assayId)
        {
            this.AssayId = assayId;
        }

        public int AssayId { get; }
    }
}
