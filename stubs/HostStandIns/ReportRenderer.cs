// Stand-in for the host application's report engine and PDF writer (a commercial report renderer, which cannot be had): writes the report data as plain text into the named file.
namespace HostStandIns
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Ident.Infrastructure.Interfaces.ReportGenerator;

    /// <summary>
    /// "Renders" a report as text: the layout, then each data source with one line per row
    /// ("field=value; ..."); "saves" it by writing that text into the file (no PDF, no encryption).
    /// </summary>
    public class ReportRenderer : IReportRenderer, IReportHelperService
    {
        public object RefreshReport(IDictionary<string, object> dataSources, Stream reportStream)
        {
            var text = new StringBuilder(new StreamReader(reportStream).ReadToEnd()).AppendLine();
            foreach (var source in dataSources)
            {
                text.AppendLine("[" + source.Key + "]");
                foreach (var row in ((IEnumerable)source.Value).Cast<IDictionary<string, object>>())
                {
                    text.AppendLine("  " + string.Join("; ", row.Select(field => field.Key + "=" + field.Value)));
                }
            }

            return text.ToString();
        }

        public void SavePdf(object report, string filePath, string userPassword, string ownerPassword)
        {
            File.WriteAllText(filePath, (string)report);
        }
    }
}
