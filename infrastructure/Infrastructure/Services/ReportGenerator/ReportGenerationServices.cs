/*
 * Turns a stored experiment, or a set of audit trail entries, into the two inputs a report
 * renderer takes: a dictionary from data source name to row lists, and a layout stream. The
 * section dictionary and the data dictionary are keyed alike, and that shared key is how each
 * layout section finds its rows. Both services do their work through the background base, so
 * callers get data and layout in a completed event, never as a return value.
 */
namespace Ident.Infrastructure.Services.ReportGenerator
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Ident.Infrastructure.Events.ReportViewer;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.ReportGenerator;
    using Ident.Infrastructure.Reporting;
    using Ident.Infrastructure.Resources;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.AuditTrail;
    using Ident.ObjectModel.DataTypes;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// The data of a report as the renderer takes it: each data source is a list of rows (field name
    /// to value; times local), and the layout is an XML document
    /// <c>&lt;Report Title=".." FileName=".."&gt;&lt;Section DataSource=".." Title=".."/&gt;...&lt;/Report&gt;</c>
    /// naming the sections in their order.
    /// </summary>
    public static class ReportData
    {
        /// <summary>
        /// Sections appear in the enumeration order of sectionTitles. A null title makes XAttribute
        /// throw, while a null file name is written as an empty attribute.
        /// </summary>
        public static Stream Layout(string title, string fileName, IDictionary<string, string> sectionTitles)
        {
            var layout = new XElement("Report", new XAttribute("Title", title), new XAttribute("FileName", fileName ?? string.Empty), sectionTitles.Select(s => new XElement("Section", new XAttribute("DataSource", s.Key), new XAttribute("Title", s.Value))));
            var stream = new MemoryStream();
            layout.Save(stream);
            // Rewound to the start so the renderer reads the whole document; the caller gets the
            // open stream.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// ToList builds the rows once, on the worker thread, so later reads do not re-run the row
        /// function.
        /// </summary>
        public static IList<IDictionary<string, object>> Rows<T>(IEnumerable<T> items, Func<T, IDictionary<string, object>> row) => items.Select(row).ToList();
    }

    /// <summary>
    /// Builds the data of an experiment report from the stored experiment and its assay: the
    /// sections the report profile shows of experiment, assay and samples (all or those named).
    /// </summary>
    public class ReportGenerationService : BackgroundServiceBase, IReportGenerationService
    {
        private readonly IExperimentRepository experimentRepository;

        public ReportGenerationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IExperimentRepository experimentRepository)
            : base(eventAggregator, logger, dispatcher)
        {
            this.experimentRepository = experimentRepository;
        }

        /// <summary>
        /// Only starts the work; the data and layout arrive in ReportGenerationCompletedEvent.
        /// </summary>
        public void GenerateReportAsync(ServiceHandle handle, ReportPayload payload)
        {
            this.Run<ReportGenerationCompletedEvent, ReportGenerationCompletedArgs>(
                handle,
                () =>
                {
                    // A missing experiment or assay was removed or changed since the report was asked for.
                    var experiment = this.experimentRepository.GetByNamePrefetched(payload.ExperimentName) ?? throw new OptimisticLockException();
                    // Assays are matched by profile key, and the first match wins.
                    var assay = experiment.Assays.FirstOrDefault(a => a.AssayProfileKey == payload.AssayKey) ?? throw new OptimisticLockException();
                    // A sample is kept when all test samples are asked for, or when a requested
                    // entry matches both its id and one of its tube positions. For example,
                    // request (S1, A2) keeps S1 at A1 and A2 but not S1 at B1 only. The query runs
                    // only if the samples section is built.
                    var samples = assay.Samples.Where(s => payload.TakeAllTestSamples || payload.Samples.Any(p => p.SampleId == s.SampleId && s.TubePositions.Contains(p.TubePosition)));
                    var profile = payload.ReportProfile;
                    // A section and its data are added together and only when the profile flag is
                    // set, so a profile with all three flags off gives a report with just its
                    // title.
                    var data = new Dictionary<string, object>();
                    var sections = new Dictionary<string, string>();
                    if (profile.ShowExperimentInformation)
                    {
                        sections["Experiment"] = ServiceTexts.ExperimentSectionTitle;
                        // One row. Times are converted from stored values to local time for
                        // display.
                        data["Experiment"] = ReportData.Rows(new[] { experiment }, e => new Dictionary<string, object>
                        {
                            ["Name"] = e.Name,
                            ["Operator"] = e.OperatorName,
                            ["CyclerSerialNumber"] = e.CyclerSerialNumber,
                            ["StartTime"] = e.RunResult.StartTime.ToLocalTime(),
                            ["EndTime"] = e.RunResult.EndTime.ToLocalTime(),
                            ["StartedBy"] = e.RunResult.UserStartingRun,
                            ["ReleasedBy"] = e.RunRelease.UserId,
                        });
                    }

                    if (profile.ShowAssayInformation)
                    {
                        sections["Assay"] = ServiceTexts.AssaySectionTitle;
                        // One row; the version becomes text and each enum becomes its first
                        // declared name.
                        data["Assay"] = ReportData.Rows(new[] { assay }, a => new Dictionary<string, object>
                        {
                            ["Name"] = a.AssayProfileName,
                            ["Version"] = a.AssayProfileVersion.ToString(),
                            ["Status"] = a.AnalysisResult.AssayStatus.FirstDeclaredName(),
                            ["ReleaseStatus"] = a.ReleaseStatus.FirstDeclaredName(),
                        });
                    }

                    if (profile.ShowTestResultsOverview)
                    {
                        sections["Samples"] = ServiceTexts.SamplesSectionTitle;
                        // Positions join as, for example, "A1, A2". A sample with no release date
                        // gets a null Released value.
                        data["Samples"] = ReportData.Rows(samples, s => new Dictionary<string, object>
                        {
                            ["SampleId"] = s.SampleId,
                            ["Positions"] = string.Join(", ", s.TubePositions),
                            ["Released"] = s.SampleRelease.DateofRelease?.ToLocalTime(),
                        });
                    }

                    // Not canceled. The layout lists only the sections added above, in the order
                    // they were added.
                    return new ReportGenerationCompletedArgs(null, false, handle, data, ReportData.Layout(ServiceTexts.ExperimentReportTitle, payload.ReportFileName, sections));
                },
                error => new ReportGenerationCompletedArgs(error, false, handle, null, null));
        }
    }

    /// <summary>
    /// Builds the data of an audit trail report: the selection it was made with and the entries.
    /// </summary>
    public class AuditTrailReportGenerationService : BackgroundServiceBase, IAuditTrailReportGenerationService
    {
        public AuditTrailReportGenerationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher)
            : base(eventAggregator, logger, dispatcher)
        {
        }

        /// <summary>
        /// The title and section list are built on the caller's thread before the work starts, so
        /// the failure path below can reuse them.
        /// </summary>
        public void GenerateAuditTrailReportAsync(ServiceHandle handle, List<AuditTrailMessage> messages, AuditTrailFilterTO filter, bool isTimeIntervalReport, string reportFileName)
        {
            var title = isTimeIntervalReport ? ServiceTexts.TimeIntervalAuditTrailReportTitle : ServiceTexts.AuditTrailReportTitle;
            // Both sections are always present, unlike in the experiment report.
            var sections = new Dictionary<string, string> { ["Filter"] = ServiceTexts.FilterSectionTitle, ["Messages"] = ServiceTexts.MessagesSectionTitle };
            this.Run<AuditTrailReportGenerationCompletedEvent, AuditTrailReportGenerationCompletedArgs>(
                handle,
                () =>
                {
                    // The filter becomes one row with its values as given. Messages are sorted by
                    // LogTime ascending whatever their input order, and shown in local time.
                    var data = new Dictionary<string, object>
                    {
                        ["Filter"] = ReportData.Rows(new[] { filter }, f => new Dictionary<string, object>
                        {
                            ["From"] = f.DateFrom,
                            ["To"] = f.DateTo,
                            ["Experiment"] = f.ExperimentName,
                            ["AllUsers"] = f.IsAllUsersSelected,
                            ["AllMessages"] = f.IsAllMessageIdSelected,
                            ["AllSignedActions"] = f.IsAllSignedActionsSelected,
                        }),
                        ["Messages"] = ReportData.Rows(messages.OrderBy(m => m.LogTime), m => new Dictionary<string, object>
                        {
                            ["Time"] = m.LogTime.ToLocalTime(),
                            ["User"] = m.UserName,
                            ["Context"] = m.Context,
                            ["Message"] = m.Message,
                        }),
                    };
                    // Not canceled; the layout carries the interval or plain audit trail title
                    // chosen above.
                    return new AuditTrailReportGenerationCompletedArgs(null, false, handle, data, ReportData.Layout(title, reportFileName, sections));
                },
                // The support package renders even a failed audit trail report: it gets the empty sections.
                error => new AuditTrailReportGenerationCompletedArgs(error, false, handle, new Dictionary<string, object>(), ReportData.Layout(title, reportFileName, sections)));
        }
    }
}
