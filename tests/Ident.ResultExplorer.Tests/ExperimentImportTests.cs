/*
 * Tests of importing experiment files into the in-memory store of the host container. Each import
 * goes through HostTestBase.Import, which waits for the import-completed event. Variant writes
 * changed copies of the sample run to test renaming, the rewriting of users, origin and dates, and
 * rejection when profiles are missing. Failures are checked through the completed arguments and an
 * empty store.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Experiments;
    using Ident.PersistenceAccess.Repositories;
    using Ident.ResultExplorer.Resources;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Xunit;

    /// <summary>
    /// Importing experiment files (IExperimentImportService).
    /// </summary>
    public class ExperimentImportTests : HostTestBase
    {
        [Fact]
        public void ImportSavesTheExperimentWithAnAuditTrailEntry()
        {
            var path = this.Sample(RunA + ".experiment.xml");

            var result = this.Import(path);

            Assert.Null(result.Error);
            Assert.True(result.Success);
            Assert.Equal(RunA, result.ExperimentName);
            Assert.Equal(path, result.SourcePath);
            var stored = this.Stored(RunA);
            Assert.Equal(new[] { "S-001", "S-002" }, stored.Assays.Single().Samples.Select(s => s.SampleId));
            // Exactly one audit trail entry belongs to the new experiment. Its user name also
            // fills the first slot of the imported message.
            var entry = Assert.Single(this.Resolve<IAuditTrailRepository>().GetAllAuditTrailMessageByExperimentId(stored.Id));
            Assert.Equal("jdoe", entry.UserName);
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, LogMessages.ExperimentImported_adt, "jdoe", RunA), entry.Message);
        }

        [Fact]
        public void ImportRenamesOnANameClashIgnoringCase()
        {
            // Run A is imported twice, then a copy whose name differs from it only in case.
            var names = new[]
            {
                this.Import(this.Sample(RunA + ".experiment.xml")).ExperimentName,
                this.Import(this.Sample(RunA + ".experiment.xml")).ExperimentName,
                this.Import(this.Variant(RunA, "RUN_2024-05-14_a", e => { })).ExperimentName,
            };

            // The second import gets _1. The differently cased name also clashes, and it gets _2
            // appended to its own spelling, so the counter counts clashes across case.
            Assert.Equal(new[] { RunA, RunA + "_1", "RUN_2024-05-14_a_2" }, names);
            // The store holds the three experiments in import order under their final names.
            Assert.Equal(names, this.Resolve<InMemoryStore>().Experiments.Select(e => e.Name));
        }

        [Fact]
        public void ImportMarksAssaysForReviewSignsUserNamesClearsTheOriginAndStoresUtcDates()
        {
            // A time at +2 hours turns into the machine's local time through LocalDateTime, so the
            // expected UTC values hold in any machine time zone.
            var plus2 = new DateTimeOffset(2024, 5, 14, 11, 0, 0, TimeSpan.FromHours(2));
            this.Import(this.Variant(RunA, "Run_Elsewhere", e =>
            {
                e.WorklistLastModifiedBy = "msmith";
                e.DatabaseName = "LabDb";
                e.ApplicationId = Guid.NewGuid();
                e.RunResult.StartTime = plus2.LocalDateTime;
                e.RunResult.EndTime = plus2.AddHours(1.5).LocalDateTime;
                e.Assays[0].Samples[0].SampleRelease.DateofRelease = plus2.AddHours(2).LocalDateTime;
            }));
            this.Import(this.Sample(RunB + ".experiment.xml"));

            var experiment = this.Stored("Run_Elsewhere");
            // The user fields are signed with a trailing @. The field set in the variant keeps its
            // own user, and the others get the importing user.
            Assert.Equal(new[] { "jdoe@", "jdoe@", "jdoe@", "msmith@", "jdoe@" }, new[] { experiment.OperatorName, experiment.RunResult.UserStartingRun, experiment.RunRelease.UserId, experiment.WorklistLastModifiedBy, experiment.WorklistCreatorName });
            // A release user that is null in the file stays null.
            Assert.Null(this.Stored(RunB).RunRelease.UserId);
            Assert.Null(experiment.DatabaseName);
            // The database name and the application id of the other installation are cleared, so
            // the run no longer counts as from elsewhere.
            Assert.Equal(Guid.Empty, experiment.ApplicationId);
            Assert.All(experiment.Assays.Concat(this.Stored(RunB).Assays), a => Assert.Equal(AssayStatus.ASSAY_STATUS_VALIDATION_REQUIRED_REVIEW, a.AnalysisResult.AssayStatus));
            var dates = new[] { experiment.RunResult.StartTime, experiment.RunResult.EndTime, experiment.Assays[0].Samples[0].SampleRelease.DateofRelease.Value, experiment.Assays[0].Samples[1].SampleRelease.DateofRelease.Value };
            // The K specifier writes Z only for UTC kind, so this proves the dates are stored as
            // UTC. Trace: 11:00 at +2 is 09:00Z, 1.5 h later is 10:30Z, and 2 h later is 11:00Z.
            Assert.Equal(new[] { "2024-05-14T09:00:00Z", "2024-05-14T10:30:00Z", "2024-05-14T11:00:00Z", "2024-05-14T11:00:00Z" }, dates.Select(d => d.ToString("yyyy-MM-ddTHH:mm:ssK", CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void ImportOfAnExperimentWithMissingProfilesSavesNothingAndNamesThem()
        {
            var result = this.Import(this.Variant(RunA, "Run_Missing", e =>
            {
                e.Assays.Add(new Assay { AssayProfileName = "GastroPanel", AssayProfileVersion = new RalsatraVersion { MajorVersion = 3, MinorVersion = 1 }, ApplicationMode = ApplicationModes.Closed });
                e.Assays.Add(new Assay { AssayProfileName = "RespiPanel", AssayProfileVersion = new RalsatraVersion { MajorVersion = 9 }, ApplicationMode = ApplicationModes.Closed });
            }));

            // Each missing profile appears as name:major.minor.build, and the entries are joined
            // with colons. RespiPanel is saved at a different version, so version 9 is missing
            // too.
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, ErrorMessages.ExperimentImportService_ImportFailed_AssayProfileNotInDatabase, "GastroPanel:3.1.0:RespiPanel:9.0.0"), result.Error.Message);
            Assert.Equal("Run_Missing", result.ExperimentName);
            // Reading Success on a failed import throws, so the failure shows only through Error.
            Assert.Throws<RalsatraException>(() => result.Success);
            // A missing profile rejects the whole experiment, with no partial save and no audit
            // entry.
            Assert.Empty(this.Resolve<InMemoryStore>().Experiments);
            Assert.Empty(this.Resolve<InMemoryStore>().AuditTrailMessages);
        }

        [Fact]
        public void ImportOfANonExperimentFileEndsWithTheImportFailedMessage()
        {
            var path = this.Sample("RespiPanel.profile.xml");

            var result = this.Import(path);

            // The profile file does not deserialize as an experiment. The message formats the path
            // and the inner exception's message into the import-failed text.
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, ErrorMessages.ExperimentImportService_ImportFailed_ExceptionOccured, path, result.Error.InnerException.Message), result.Error.Message);
            Assert.Equal(path, result.SourcePath);
            Assert.Throws<RalsatraException>(() => result.Success);
            Assert.Empty(this.Resolve<InMemoryStore>().Experiments);
        }
    }
}
