/*
 * Tests of exporting stored experiments into a folder of the temporary sample copy. Export builds
 * a payload of deep clones of both runs, each with an info message keyed by its name. It starts
 * the export service and waits for its completed event through Run. The checks read the written
 * files back, and they check which experiments the completed arguments report as succeeded or
 * failed.
 */
namespace Ident.ResultExplorer.Tests
{
    using System.IO;
    using System.Linq;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Experiments;
    using Ident.ResultExplorer.Events.ExperimentExport;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.Services.ExperimentExport;
    using Ionic.Zip;
    using Ralsatra.ApplicationFramework.Internationalization;
    using Xunit;

    /// <summary>
    /// Exporting experiments (IExperimentExportService) into a folder.
    /// </summary>
    public class ExperimentExportTests : HostTestBase
    {
        public ExperimentExportTests()
        {
            this.Import(this.Sample(RunA + ".experiment.xml"));
            this.Import(this.Sample(RunB + ".experiment.xml"));
            // The export target folder must exist before the export starts.
            Directory.CreateDirectory(this.Sample("export"));
        }

        [Fact]
        public void ExportWritesAZipArchiveOfRawDataAndRgamFileForEachExperiment()
        {
            // The successful infos are compared as "info " plus the run name, the text that Export
            // puts into each message.
            var result = this.Export(ExperimentExportType.AllZipArchive);

            Assert.Null(result.Error);
            Assert.Equal(new[] { "info " + RunA, "info " + RunB }, result.InformationSuccessFullExperiment.Select(m => m.ToStringUI()));
            Assert.Empty(result.InformationFailedExperiment);
            Assert.Empty(result.Errors);
            foreach (var name in new[] { RunA, RunB })
            {
                // One archive is expected per experiment, named after it, with its raw data file
                // and its rgam file inside.
                using (var zip = ZipFile.Read(this.Sample("export/" + name + ".zip")))
                {
                    Assert.Equal(new[] { name + ".rex", name + ".rgam" }, zip.EntryFileNames.OrderBy(n => n));
                    zip[name + ".rex"].Extract(this.Sample("export"));
                    zip[name + ".rgam"].Extract(this.Sample("export"));
                    // Both extracted files deserialize as Experiment, and each keeps the run's
                    // name and the sample ids of its first assay in stored order.
                    var fromRgam = this.Resolve<IXmlSerializationService>().Deserialize<Experiment>(this.Sample("export/" + name + ".rgam"), false, false);
                    var fromRex = this.Resolve<IXmlSerializationService>().Deserialize<Experiment>(this.Sample("export/" + name + ".rex"), false, false);
                    var samples = this.Stored(name).Assays[0].Samples.Select(s => s.SampleId).ToList();
                    Assert.Equal(samples, fromRgam.Assays[0].Samples.Select(s => s.SampleId));
                    Assert.Equal(samples, fromRex.Assays[0].Samples.Select(s => s.SampleId));
                    Assert.Equal(new[] { name, name }, new[] { fromRgam.Name, fromRex.Name });

                    // Each status is written under its first declared name (the import marks assays for review: Pending).
                    var rex = File.ReadAllText(this.Sample("export/" + name + ".rex"));
                    Assert.Contains(name == RunA ? "ReleaseStatus=\"Released\"" : "ReleaseStatus=\"LocalOnly\"", rex);
                    Assert.Contains("AssayStatus=\"Pending\"", rex);
                }
            }
        }

        [Fact]
        public void AnExperimentThatCannotBeWrittenFailsAloneBesideTheWrittenOnes()
        {
            // A folder where the raw data file of run A, the first, should go.
            Directory.CreateDirectory(this.Sample("export/" + RunA + ".rex"));

            var result = this.Export(ExperimentExportType.AllRawData);

            // A failure of one experiment leaves the overall Error null. It is reported through
            // the failed list and one entry in Errors whose message names the blocked file.
            Assert.Null(result.Error);
            Assert.Equal(new[] { "info " + RunB }, result.InformationSuccessFullExperiment.Select(m => m.ToStringUI()));
            Assert.Equal(new[] { "info " + RunA }, result.InformationFailedExperiment.Select(m => m.ToStringUI()));
            Assert.Contains(RunA + ".rex", Assert.Single(result.Errors).Message);
            // Run B is still written, and it reads back, after run A failed before it.
            Assert.Equal(RunB, this.Resolve<IXmlSerializationService>().Deserialize<Experiment>(this.Sample("export/" + RunB + ".rex"), false, false).Name);
        }

        /// <summary>
        /// Exports both runs into the export folder, as the assay selector hands them over.
        /// </summary>
        private ExperimentExportCompletedArgs Export(ExperimentExportType type)
        {
            var payload = new ExperimentExportPayload { SelectedExportType = type, FilePathToSaveExperiment = this.Sample("export") };
            foreach (var name in new[] { RunA, RunB })
            {
                // Clones without persistence information are exported rather than the stored
                // objects, so the export cannot alter the store.
                payload.ExperimentsToExport.Add(this.Stored(name).DeepCloneWithoutPersistenceInformation());
                // The message's display text is "info " plus the name, which the tests compare
                // through ToStringUI.
                payload.AssayInExperimentInfoDictionary.Add(name, new RalsatraMessage(Messages.MessageKeys.ExperimentExport_Assay_ExperimentInfo, "info " + name));
            }

            return this.Run<ExperimentExportCompletedEvent, ExperimentExportCompletedArgs>(h => this.Resolve<IExperimentExportService>().ExportAsync(h, payload));
        }
    }
}
