/*
 * Tests support packages for the RespiPanel assay of an imported run. Each test instance draws its
 * own timestamp, and its stamp appears in the zip name, in the audit trail PDF names and in the
 * temporary folder that Dispose removes. Create puts the experiment name, assay name and timestamp
 * into a payload and runs the service through the base class's Run until the completion event
 * arrives. The tests open the zip with Ionic.Zip and read each entry with the password "support".
 * They check the package contents, the trimming of log files to the run's audit trail window, and
 * the failure for an unknown experiment.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.ResultExplorer.Events.SupportPackage;
    using Ident.ResultExplorer.Services.SupportPackage;
    using Ionic.Zip;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Xunit;

    /// <summary>
    /// Support packages (ISupportPackageService) for the assay of an imported run.
    /// </summary>
    public class SupportPackageTests : HostTestBase
    {
        /// <summary>
        /// The random offset of up to 100,000,000 seconds, seeded from a new Guid's hash, gives
        /// each test instance its own stamp, so its zip files and temporary folder can be told
        /// apart from those of other runs.
        /// </summary>
        private readonly DateTime timestamp = new DateTime(2030, 1, 1).AddSeconds(new Random(Guid.NewGuid().GetHashCode()).Next(100000000));

        /// <summary>
        /// This is the yyyyMMdd_HHmmss form that the package and PDF names contain.
        /// </summary>
        private string Stamp => this.timestamp.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);

        [Theory]
        [InlineData("yes", "Sample S-002 in tube(s) 2")]
        [InlineData("no", "SampleId=S-002")]
        public void ThePackageZipsTheRunsFilesProtectedByThePasswordOfTheSettings(string pluginOwnReporting, string reportText)
        {
            // The experiment report comes from the plug-in when it does its own reporting, else from the application's report generation.
            File.WriteAllText(this.Sample("host-settings.txt"), File.ReadAllText(this.Sample("host-settings.txt")).Replace("pluginOwnReporting=yes", "pluginOwnReporting=" + pluginOwnReporting));
            // Start comes after the settings file is rewritten so the host reads the chosen value.
            this.Start();
            this.Import(this.Sample(RunA + ".experiment.xml"));
            // Single asserts that the import wrote exactly one audit trail message for the run.
            var imported = this.Resolve<IAuditTrailRepository>().GetAllAuditTrailMessageByExperimentId(this.Stored(RunA).Id).Single();

            var result = this.Create(RunA);

            Assert.Null(result.Error);
            Assert.True(result.IsZipFileCreated);
            // The zip is written to the system temp folder as run name, assay name and stamp
            // joined by underscores.
            Assert.Equal(Path.Combine(Path.GetTempPath(), RunA + "_RespiPanel_" + this.Stamp + ".zip"), result.ZipFilePath);
            using (var zip = ZipFile.Read(result.ZipFilePath))
            {
                var files = new[] { RunA + ".rex", RunA + "_RespiPanel.pdf", "AuditTrail_" + this.Stamp + ".pdf", "AuditTrailTimeInterval_" + this.Stamp + ".pdf", "RespiPanel.iap", "Settings.xml" };
                // Superset lets the zip hold further entries, such as log files, beyond the listed
                // ones.
                Assert.Superset(new HashSet<string>(files), new HashSet<string>(zip.EntryFileNames));
                Assert.All(zip, e => Assert.True(e.UsesEncryption));
                // Extracting without a password throws, which shows that the entry really is
                // encrypted.
                Assert.Throws<BadPasswordException>(() => zip["Settings.xml"].Extract(new MemoryStream()));
                Assert.Contains("ApplicationId=\"6f1c2a4e-93b7-4d0a-8c55-2e7d9b1a0f31\"", Read(zip, "Settings.xml"));
                Assert.Contains("Name=\"" + RunA + "\"", Read(zip, RunA + ".rex"));
                Assert.Contains("Name=\"RespiPanel\"", Read(zip, "RespiPanel.iap"));
                Assert.Contains(reportText, Read(zip, RunA + "_RespiPanel.pdf"));
                Assert.Contains(imported.Message, Read(zip, "AuditTrail_" + this.Stamp + ".pdf"));
            }
        }

        [Fact]
        public void TheLogFilesKeepTheLinesInsideTheRunsAuditTrailWindowWithTheirContinuationLines()
        {
            this.Import(this.Sample(RunA + ".experiment.xml"));
            // The window of the main and error logs: from the first to one second after the last audit trail entry of the run.
            var imported = this.Resolve<IAuditTrailRepository>().GetAllAuditTrailMessageByExperimentId(this.Stored(RunA).Id).Single().LogTime.ToLocalTime();
            // Builds a log line shifted from the audit entry; if the entry is at 10:00:00.0,
            // line(0.3, "inside one") starts with "10:00:00.3000000 INFO General inside one" after
            // the date.
            Func<double, string, string> line = (seconds, text) => imported.AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + " INFO General " + text;
            // Lines at 0.3 and 0.6 seconds fall inside the window, while -60, 60 and 61 fall
            // outside; each indented line belongs to the timestamped line above it.
            File.WriteAllLines(this.Sample("logs/ResultExplorer_Main_window.log"), new[]
            {
                line(-60, "before the window"), " continued before",
                line(0.3, "inside one"), " continued inside one",
                line(0.6, "inside two"), " continued inside two", " and again",
                line(60, "after the window"), " continued after",
                line(61, "after again"),
            });
            // This file ends inside the window, so its last continuation line must still be kept.
            File.WriteAllLines(this.Sample("logs/ResultExplorer_Main_window_end.log"), new[] { line(0.4, "inside at the end"), " continued at the end" });
            // An old error log, copied first, keeps the error log task busy while the main log task ends.
            File.WriteAllLines(this.Sample("logs/ResultExplorer_ErrorLog_old.log"), Enumerable.Repeat(line(-86400, "old"), 2000));
            File.SetLastWriteTime(this.Sample("logs/ResultExplorer_ErrorLog_old.log"), imported.AddDays(-1));
            File.WriteAllLines(this.Sample("logs/ResultExplorer_ErrorLog_window.log"), new[]
            {
                line(-60, "before the window"), " continued before",
                line(0.3, "inside"), " continued inside",
                line(1, "at the window's end"), " continued at the window's end",
                line(60, "after the window"),
            });

            var result = this.Create(RunA);

            using (var zip = ZipFile.Read(result.ZipFilePath))
            {
                // The trailing empty string appears because the copied file ends with a newline.
                var expected = new[] { line(0.3, "inside one"), " continued inside one", line(0.6, "inside two"), " continued inside two", " and again", string.Empty };
                Assert.Equal(expected, Read(zip, "ResultExplorer_Main_window.log").Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                Assert.Equal(line(0.4, "inside at the end") + Environment.NewLine + " continued at the end" + Environment.NewLine, Read(zip, "ResultExplorer_Main_window_end.log"));
                // The line at exactly one second is kept, so the window's end is inclusive.
                expected = new[] { line(0.3, "inside"), " continued inside", line(1, "at the window's end"), " continued at the window's end", string.Empty };
                Assert.Equal(expected, Read(zip, "ResultExplorer_ErrorLog_window.log").Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
        }

        [Fact]
        public void APackageForAnExperimentNotInTheStoreFailsWithoutZip()
        {
            // Run_Unknown is never imported, so the store has no experiment of that name.
            var result = this.Create("Run_Unknown");

            Assert.IsType<OptimisticLockException>(result.Error);
            Assert.False(result.IsZipFileCreated);
            // On failure the path is an empty string, not null.
            Assert.Empty(result.ZipFilePath);
            // No zip carrying this instance's stamp may be left in the temp folder.
            Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "*_" + this.Stamp + ".zip"));
        }

        /// <summary>
        /// After the base class is disposed, this removes the stamp-named temporary folder through
        /// the utility service and deletes every zip in the temp folder whose name ends in this
        /// instance's stamp.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            var folder = Path.Combine(Path.GetTempPath(), this.Stamp);
            if (Directory.Exists(folder))
            {
                this.Resolve<ISupportPackageUtilityService>().DeleteTemporarySupportPackage(folder);
            }

            Directory.GetFiles(Path.GetTempPath(), "*_" + this.Stamp + ".zip").ToList().ForEach(File.Delete);
        }

        private static string Read(ZipFile zip, string entry)
        {
            using (var content = new MemoryStream())
            {
                zip[entry].ExtractWithPassword(content, "support");
                // Extraction leaves content positioned at its end, so a new stream over ToArray is
                // read from the start.
                return new StreamReader(new MemoryStream(content.ToArray())).ReadToEnd();
            }
        }

        private SupportPackageCompletedArgs Create(string experimentName)
        {
            var payload = new SupportPackagePayload { ExperimentNameOfAssay = experimentName, SelectedAssayName = "RespiPanel", Timestamp = this.timestamp };
            return this.Run<SupportPackageCompletedEvent, SupportPackageCompletedArgs>(h => this.Resolve<ISupportPackageService>().CreateAsync(h, payload));
        }
    }
}
