/*
 * Tests the settings export: ExportTo builds a Settings object from the local and system settings
 * repositories plus a fixed note, then hands it to the export service through the base class's
 * Run, which is given the completion event and its argument type and returns those arguments. The
 * success test reads the written file back through the XML serialization service and looks for the
 * export message in today's main log. The failure test points at a folder that is never created
 * and expects the error in the event arguments, with no exported path and no file.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.Globalization;
    using System.IO;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.ResultExplorer.Events.SettingsExport;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.Services.SettingsExport;
    using Ident.ResultExplorer.TransferObjects;
    using Xunit;

    /// <summary>
    /// Exporting the application's settings (ISettingsExportService).
    /// </summary>
    public class SettingsExportTests : HostTestBase
    {
        [Fact]
        public void ExportWritesTheSettingsToAFileThatReadsBackAndLogsIt()
        {
            var target = this.Sample("settings.xml");

            var result = this.ExportTo(target);

            Assert.Null(result.Error);
            Assert.Equal(target, result.ExportedFilePath);
            // Reading the file back through the serializer proves the written XML round-trips into
            // Settings, not merely that a file exists.
            var read = this.Resolve<IXmlSerializationService>().Deserialize<Settings>(target, true, false);
            Assert.Equal(Guid.Parse("6f1c2a4e-93b7-4d0a-8c55-2e7d9b1a0f31"), read.LocalSettings.ApplicationId);
            Assert.Equal("service", read.SystemSettings.ServiceUserName);
            Assert.Equal("exported by the test", read.Note);
            // The main log's file name carries the current local date in yyyy-MM-dd form with the
            // invariant culture, so the line is looked for in the log of the day the test runs.
            var log = File.ReadAllText(this.Sample("logs/ResultExplorer_Main_" + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".log"));
            // The logged line is matched by level, category and the resource text together, so a
            // message logged at another level or category would not satisfy it.
            Assert.Contains(" INFO General " + Messages.Settings_Export_Successful_Msg, log);
        }

        [Fact]
        public void ExportToATargetThatCannotBeWrittenEndsWithItsErrorInTheEvent()
        {
            // Nothing creates no-such-folder, so writing to this path fails.
            var target = this.Sample("no-such-folder/settings.xml");

            var result = this.ExportTo(target);

            // The event arguments carry the failure as an exception whose message names the target
            // path.
            Assert.Contains(target, result.Error.Message);
            Assert.Null(result.ExportedFilePath);
            Assert.False(File.Exists(target));
        }

        private SettingsExportCompletedArgs ExportTo(string target)
        {
            var settings = new Settings
            {
                LocalSettings = this.Resolve<ILocalSettingsRepository>().GetLocalSettingsForCurrentApplicationPrefetched(),
                SystemSettings = this.Resolve<ISystemSettingsRepository>().GetSystemSettingsPrefetched(),
                Note = "exported by the test",
            };
            // The handler h that Run supplies is passed to ExportSettingsAsync.
            return this.Run<SettingsExportCompletedEvent, SettingsExportCompletedArgs>(h => this.Resolve<ISettingsExportService>().ExportSettingsAsync(h, settings, target));
        }
    }
}
