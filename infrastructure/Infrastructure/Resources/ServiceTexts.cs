/*
 * Holds fixed English titles for experiment and audit trail reports and their sections. They are
 * const fields, so their values are copied into calling assemblies at compile time, and changing
 * one takes effect only after those callers are rebuilt.
 */
namespace Ident.Infrastructure.Resources
{
    /// <summary>
    /// Texts of the reports the application's services build.
    /// </summary>
    public static class ServiceTexts
    {
        public const string ExperimentReportTitle = "Experiment report";

        public const string AuditTrailReportTitle = "Audit trail report";

        public const string TimeIntervalAuditTrailReportTitle = "Time interval audit trail report";

        public const string ExperimentSectionTitle = "Experiment information";

        public const string AssaySectionTitle = "Assay information";

        public const string SamplesSectionTitle = "Test results";

        public const string FilterSectionTitle = "Selection";

        public const string MessagesSectionTitle = "Audit trail entries";
    }
}
