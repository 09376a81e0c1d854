/*
 * Tests of assay listing over the two sample runs. Each test hands a date filter and an
 * environment to the retrieval controller with SetAssayFilterOptions, then lists through it. The
 * listing is either synchronous, giving the assays and a restricted flag, or asynchronous, ending
 * in an AssayFilterResultEvent that Run waits for by its handle. The filter options must be set
 * before each retrieval. Several tests change the stored run objects first and rely on the listing
 * seeing those changes without a save call.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.Exceptions;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.Services;
    using Ident.ResultExplorer.TransferObjects;
    using Microsoft.Practices.Composite.Events;
    using Xunit;

    /// <summary>
    /// Listing assay runs by the filter (IAssayRetrievalController) over imported experiments.
    /// </summary>
    public class AssayRetrievalTests : HostTestBase
    {
        /// <summary>
        /// Both sample runs are imported for every test, so each fact starts from the same two
        /// stored experiments.
        /// </summary>
        public AssayRetrievalTests()
        {
            this.Import(this.Sample(RunA + ".experiment.xml"));
            this.Import(this.Sample(RunB + ".experiment.xml"));
        }

        [Fact]
        public void ListsTheAssaysOfTheDateIntervalSynchronouslyAndInOneResultEvent()
        {
            var controller = this.Resolve<IAssayRetrievalController>();
            // With the unreleased environment and no advanced options, the May filter yields only
            // run B.
            controller.SetAssayFilterOptions(MayFilter(), Environmental.Unreleased);

            var unreleased = controller.RetrieveUnreleasedAssays(ApplicationModes.Closed, out var restricted);

            var assay = Assert.Single(unreleased);
            Assert.False(restricted);
            Assert.Equal(new object[] { RunB, "RespiPanel", "1.2.0", AssayStatus.Imported, AssayReleaseStatus.NotReleased, "QuantAnalysis", false },
                new object[] { assay.ExperimentName, assay.Name, assay.Version.ToString(), assay.Status, assay.ReleaseStatus, assay.PluginName, assay.IsPluginOutdated });
            // The listed assay carries the id of the stored assay, not a copy with a new id.
            Assert.Equal(this.Stored(RunB).Assays[0].Id, assay.Id);

            // Every published result event is collected here, so the test can check that the
            // asynchronous call publishes exactly one.
            var published = new List<AssayFilterResultEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterResultEvent>().Subscribe(published.Add);
            controller.SetAssayFilterOptions(MayFilter(), Environmental.Released);
            // Run subscribes with a filter on the handle passed in, so only this retrieval's
            // completion ends the wait.
            var result = this.Run<AssayFilterResultEvent, AssayFilterResultEventArguments>(h => controller.RetrieveReleasedAssaysAsync(h, ApplicationModes.Closed));

            Assert.Null(result.Error);
            Assert.True(result.Success);
            Assert.False(result.WasRestricted);
            Assert.Equal(Environmental.Released, result.Environment);
            Assert.Equal(new[] { RunA }, result.AssayList.Select(a => a.ExperimentName));
            // The event Run received and the single collected event are the same object, so no
            // second result was published.
            Assert.Same(result, Assert.Single(published));
        }

        [Fact]
        public void TheAdvancedFilterNarrowsTheListByEachTickedCriterion()
        {
            // Run A as a run of this installation that succeeded; run B stays imported.
            var runA = this.Stored(RunA);
            // The repository's own objects are changed and no save follows. The listings below see
            // these changes on the stored objects.
            runA.ApplicationId = this.Resolve<IApplicationIdService>().GetApplicationId();
            runA.Assays[0].AnalysisResult.AssayStatus = AssayStatus.Successful;

            // With the advanced filter, both release statuses and nothing else ticked, the
            // released list holds both runs, while the unreleased list in the next line holds only
            // run B.
            Assert.Equal(new[] { RunA, RunB }, this.List(f => { }));
            Assert.Equal(new[] { RunB }, this.List(f => { }, released: false));
            // The ids are split at line breaks. The empty entry between them matches neither run,
            // and only run B's samples match one of the ids.
            Assert.Equal(new[] { RunB }, this.List(f => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = "S-999\r\n\r\nS-101"; }));
            // Sample ids without their tick are ignored, so both runs stay listed.
            Assert.Equal(new[] { RunA, RunB }, this.List(f => f.SampleIds = "S-999"));
            Assert.Equal(new[] { RunA }, this.List(f => f.IsSuccessfulAssaysSelected = true));
            Assert.Equal(new[] { RunB }, this.List(f => f.IsImportedAssaysSelected = true));
            // Neither run has a failed or pending status as the listing reports it, so the list is
            // empty.
            Assert.Empty(this.List(f => { f.IsFailedAssaysSelected = true; f.IsPendingAssaysSelected = true; }));
            // The lower-case spelling still finds run B, so the experiment name match ignores
            // case.
            Assert.Equal(new[] { RunB }, this.List(f => { f.IsSpecificExperimentSelected = true; f.ExperimentName = "run_2024-05-15_b"; }));
            Assert.Equal(new[] { RunA, RunB }, this.List(f => f.ExperimentName = RunB));
            // The operator id is given with a trailing @, the form the import writes user names
            // in.
            Assert.Equal(new[] { RunB }, this.List(f => { f.IsSpecificOperatorSelected = true; f.OperatorID = "msmith@"; }));
            Assert.Equal(new[] { RunA }, this.List(f => { f.IsSpecificCyclerSelected = true; f.CyclerSerialNumber = "CY-1001"; }));
            // Only the released status remains ticked, which leaves run A alone.
            Assert.Equal(new[] { RunA }, this.List(f => f.ReleaseStatuses.Remove(AssayReleaseStatus.NotReleased)));
            // Without release statuses, each list keeps to its own.
            Assert.Equal(new[] { RunA }, this.List(f => f.ReleaseStatuses.Clear()));
            Assert.Equal(new[] { RunB }, this.List(f => f.ReleaseStatuses.Clear(), released: false));
            // A ticked assay filter whose only entry is unselected excludes every run. The next
            // line selects the same assay and lists both.
            Assert.Empty(this.List(f => { f.IsFilterAssaysSelected = true; f.AssayInformation.Add(new AssaySelectedInfo { AssayName = "RespiPanel", IsSelected = false }); }));
            Assert.Equal(new[] { RunA, RunB }, this.List(f => { f.IsFilterAssaysSelected = true; f.AssayInformation.Add(new AssaySelectedInfo { AssayName = "RespiPanel", IsSelected = true }); }));
        }

        /// <summary>
        /// Four more copies of run A are imported and given operator ids. The test then checks how
        /// each listed assay gets its operator name and plug-in state.
        /// </summary>
        [Fact]
        public void EachAssayGetsItsOperatorFullNameAndPluginState()
        {
            // Runs of this installation with the operator names to resolve; run A stays imported.
            var operators = new[] { "msmith", "SERVICE-7", "jd", "nobody" };
            // Each import of the same file clashes with the stored names, so the copies are stored
            // as run A with the suffixes _1 to _4 used below.
            foreach (var name in operators)
            {
                Assert.Null(this.Import(this.Sample(RunA + ".experiment.xml")).Error);
            }

            for (var i = 0; i < operators.Length; i++)
            {
                var run = this.Stored(RunA + "_" + (i + 1));
                run.ApplicationId = this.Resolve<IApplicationIdService>().GetApplicationId();
                run.OperatorName = operators[i];
            }

            // A profile whose plug-in version is not loaded.
            var profile = this.Resolve<IXmlSerializationService>().Deserialize<AssayProfile>(this.Sample("RespiPanel.profile.xml"), false, false);
            // The saved profile version x.3 needs a plug-in of major version 1. Runs that use it
            // are expected to show an outdated plug-in.
            profile.Version.MinorVersion = 3;
            profile.PluginKey.Version.MajorVersion = 1;
            this.Resolve<IAssayProfileRepository>().SaveOrUpdate(profile);
            Assert.Null(this.Import(this.Variant(RunA, "Run_Old", e => e.Assays[0].AssayProfileVersion.MinorVersion = 3)).Error);

            // A run whose profile was removed after the import.
            Assert.Null(this.Import(this.Variant(RunA, "Run_Gone", e => { })).Error);
            // After the import, the stored run points at profile version x.9, which the repository
            // does not hold.
            this.Stored("Run_Gone").Assays[0].AssayProfileVersion.MinorVersion = 9;

            var controller = this.Resolve<IAssayRetrievalController>();
            controller.SetAssayFilterOptions(MayFilter(), Environmental.Released);
            // ToDictionary needs distinct experiment names, which the renaming on import provides.
            var assays = controller.RetrieveReleasedAssays(ApplicationModes.Closed, out _).ToDictionary(a => a.ExperimentName);

            // Run A keeps its foreign application id and gets the label text instead of a resolved
            // name.
            Assert.Equal(Labels.AssaySelectionView_OperatorName, assays[RunA].OperatorFullName);
            // The four ids give, in order, a full name, the id itself unchanged, a full name, and
            // null.
            Assert.Equal("Max Smith", assays[RunA + "_1"].OperatorFullName);
            Assert.Equal("SERVICE-7", assays[RunA + "_2"].OperatorFullName);
            Assert.Equal("Jane Doe", assays[RunA + "_3"].OperatorFullName);
            Assert.Null(assays[RunA + "_4"].OperatorFullName);
            // Without a matching profile there is no plug-in name, and the run still counts as
            // outdated in the last check.
            Assert.Null(assays["Run_Gone"].PluginName);
            Assert.All(assays.Values.Where(a => a.ExperimentName != "Run_Gone"), a => Assert.Equal("QuantAnalysis", a.PluginName));
            Assert.Equal(new[] { "Run_Gone", "Run_Old" }, assays.Values.Where(a => a.IsPluginOutdated).Select(a => a.ExperimentName).OrderBy(n => n));
        }

        [Fact]
        public void ARetrievalThatFailsEndsInTheResultEventWithTheRetrievalMessage()
        {
            var controller = this.Resolve<IAssayRetrievalController>();
            var filter = MayFilter();
            // Without a start date the retrieval fails inside the asynchronous job.
            filter.DateFrom = null;
            controller.SetAssayFilterOptions(filter, Environmental.Unreleased);

            var result = this.Run<AssayFilterResultEvent, AssayFilterResultEventArguments>(h => controller.RetrieveUnreleasedAssaysAsync(h, ApplicationModes.Closed));

            // The failure arrives in the result event as an AssayRetrievalException, and its
            // message formats the inner exception's message into the retrieval-failed text.
            var error = Assert.IsType<AssayRetrievalException>(result.Error);
            Assert.IsType<InvalidOperationException>(error.InnerException);
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, TechnicalMessages.AssayRetrievalService_RetrievalFailed_ExceptionOccured, error.InnerException.Message), error.Message);
            Assert.False(result.Success);
            // A failed retrieval gives no list, yet it keeps the environment it was asked for.
            Assert.Null(result.AssayList);
            Assert.Equal(Environmental.Unreleased, result.Environment);
        }

        /// <summary>
        /// The experiment names of the assays that the advanced filter, as chosen, lists (of both
        /// release statuses of the runs unless chosen otherwise).
        /// </summary>
        private IEnumerable<string> List(Action<AssayFilterTO> choose, bool released = true)
        {
            // Both release statuses are ticked before choose runs, so a criterion can narrow or
            // clear them. IsAdvancedFilterOptionsSelected is what makes the ticked criteria take
            // effect.
            var filter = MayFilter();
            filter.IsAdvancedFilterOptionsSelected = true;
            filter.ReleaseStatuses.AddRange(new[] { AssayReleaseStatus.NotReleased, AssayReleaseStatus.Released });
            choose(filter);
            var controller = this.Resolve<IAssayRetrievalController>();
            controller.SetAssayFilterOptions(filter, released ? Environmental.Released : Environmental.Unreleased);
            // The environment passed to SetAssayFilterOptions matches the retrieval method, both
            // taken from the released flag.
            var assays = released ? controller.RetrieveReleasedAssays(ApplicationModes.Closed, out _) : controller.RetrieveUnreleasedAssays(ApplicationModes.Closed, out _);
            // The names are sorted and materialised, so the expected arrays can be written in a
            // fixed order.
            return assays.Select(a => a.ExperimentName).OrderBy(n => n).ToList();
        }
    }
}
