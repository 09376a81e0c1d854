/*
 * Tests the assay filter screen of the approval and archive lists against the host's limits. The
 * constructor imports three runs before each test: A and B from samples, and P with its first
 * assay partially released. Some tests list through Program.ListThroughFilter, passing the
 * released flag, May 2024 dates and option strings, and collecting refusal messages. Others build
 * the view model with Prepared and watch what it publishes on the resolved event aggregator.
 * InvalidChoices feeds one invalid filter change per case, with its expected message and the limit
 * that fills the message.
 */
namespace Ident.ResultExplorer.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using HostStandIns;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Environments;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.DataTypes;
    using Ident.PersistenceAccess.Repositories;
    using Ident.ResultExplorer.Dialogs.Common.FilterView;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.InternalEvents;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.TransferObjects;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using ResultExplorerHost;
    using Xunit;

    /// <summary>
    /// The filter screen of the approval and archive lists, with the host's limits: listing as a
    /// user does, through the environment that shows it (the example's list job), and the screen's
    /// own rules, prepared as the filter-and-result view does.
    /// </summary>
    public class AssayFilterViewModelTests : HostTestBase
    {
        /// <summary>
        /// Run imported by the constructor with its first assay PartiallyReleased; the listing
        /// tests expect it in both the released and the unreleased list.
        /// </summary>
        private const string RunP = "Run_P";

        /// <summary>
        /// xUnit creates a new instance for each test, so this import runs before every test.
        /// </summary>
        public AssayFilterViewModelTests()
        {
            this.Import(this.Sample(RunA + ".experiment.xml"));
            this.Import(this.Sample(RunB + ".experiment.xml"));
            // The lambda sets the first assay's release status on the run imported under the name
            // RunP.
            this.Import(this.Variant(RunA, RunP, e => e.Assays[0].ReleaseStatus = AssayReleaseStatus.PartiallyReleased));
        }

        public static IEnumerable<object[]> InvalidChoices => new List<object[]>
        {
            Case((f, l) => f.DateFrom = null, ErrorMessages.AssayFilterValidation_StartDateEmpty),
            Case((f, l) => f.DateTo = null, ErrorMessages.AssayFilterValidation_EndDateEmpty),
            Case((f, l) => f.DateFrom = f.DateTo.Value.AddDays(1), ErrorMessages.AssayFilterValidation_StartDateLaterThanEndDate),
            Case((f, l) => f.DateFrom = l.MinFilterDate.AddDays(-1), ErrorMessages.AssayFilterValidation_StartDateTooEarly, l => l.MinFilterDate.ToShortDateString()),
            Case((f, l) => { f.IsSpecificExperimentSelected = true; f.ExperimentName = " "; }, ErrorMessages.AssayFilterValidation_ExperimentNameEmpty),
            Case((f, l) => { f.IsSpecificExperimentSelected = true; f.ExperimentName = new string('x', l.MaxExperimentNameLength + 1); }, ErrorMessages.AssayFilterValidation_ExperimentNameTooLong, l => l.MaxExperimentNameLength),
            Case((f, l) => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = string.Empty; }, ErrorMessages.AssayFilterValidation_SampleIDEmpty),
            Case((f, l) => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = new string('x', l.MaxSampleIdLength + 1); }, ErrorMessages.AssayFilterValidation_SampleIdTooLong, l => l.MaxSampleIdLength),
            Case((f, l) => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = string.Join(Environment.NewLine, Enumerable.Range(0, l.MaxNumberOfSamplesForFilter + 1)); }, ErrorMessages.AssayFilterValidation_TooManySampleIds, l => l.MaxNumberOfSamplesForFilter),
            Case((f, l) => f.IsSpecificOperatorSelected = true, ErrorMessages.AssayFilterValidation_OperatorEmpty),
            Case((f, l) => f.IsSpecificCyclerSelected = true, ErrorMessages.AssayFilterValidation_CyclerSerialNumberEmpty),
            Case((f, l) => { f.IsSpecificCyclerSelected = true; f.CyclerSerialNumber = new string('x', l.MaxCyclerSerialNumberLength + 1); }, ErrorMessages.AssayFilterValidation_CyclerSerialNumberTooLong, l => l.MaxCyclerSerialNumberLength),
            Case((f, l) => f.IsFilterAssaysSelected = true, ErrorMessages.AssayFilterValidation_AssaySelectionEmpty),
            Case((f, l) => { f.IsSuccessfulAssaysSelected = false; f.IsFailedAssaysSelected = false; f.IsImportedAssaysSelected = false; }, ErrorMessages.AssayFilterValidation_AssayStatusSelection),
        };

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EachEnvironmentStartsWithItsCombinedReleaseOption(bool released)
        {
            // Subscribed before listing so that the filter update the listing publishes is caught;
            // Assert.Single then demands exactly one.
            var published = new List<AssayFilterUpdatedEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterUpdatedEvent>().Subscribe(published.Add);

            var runs = this.List(released, "status=Successful,Failed,Pending,Imported");

            // The environment's own status plus PartiallyReleased, in this order; Distinct
            // collapses repeated statuses before the comparison.
            var combined = new List<AssayReleaseStatus> { released ? AssayReleaseStatus.Released : AssayReleaseStatus.Unreleased, AssayReleaseStatus.PartiallyReleased };
            Assert.Equal(combined, Assert.Single(published).FilterTO.ReleaseStatuses.Distinct().ToList());
            // List sorts by name, so the released listing gives A then P and the unreleased
            // listing gives B then P.
            Assert.Equal(new[] { released ? RunA : RunB, RunP }, runs);
        }

        [Theory]
        [InlineData(false, "Unreleased", RunB)]
        [InlineData(false, "PartiallyReleased", RunP)]
        [InlineData(true, "Released", RunA)]
        [InlineData(true, "PartiallyReleased", RunP)]
        public void EachReleaseOptionListsExactlyItsRuns(bool released, string option, string run)
        {
            // A single release option narrows the list to the one run with that status.
            Assert.Equal(new[] { run }, this.List(released, "release=" + option));
        }

        [Fact]
        public void ExperimentSampleAndCyclerCriteriaWithinTheHostsLimitsNarrowTheList()
        {
            // All three criteria match run A only; B is dropped by the released flag and P by the
            // experiment name.
            Assert.Equal(new[] { RunA }, this.List(true, "experiment=" + RunA, "samples=S-001,S-009", "cycler=CY-1001"));
        }

        [Fact]
        public void TheListShowsTheLocksOfOtherUsersThatHaveNotTimedOut()
        {
            var ids = this.Resolve<IExperimentRepository>();
            var store = this.Resolve<InMemoryStore>();
            // Each lock is taken by its own lock service on the shared store, under the given
            // user.
            this.LockAs("msmith", ids.GetByName(RunA).Assays[0].Id);
            this.LockAs("jdoe", ids.GetByName(RunB).Assays[0].Id);
            this.LockAs("msmith", ids.GetByName(RunP).Assays[0].Id);
            // Moves P's last renewal one minute beyond LockTimeout, so that lock counts as timed
            // out.
            store.ObjectLocks[ids.GetByName(RunP).Assays[0].Id].RenewedUtc = DateTime.UtcNow - ObjectLockService.LockTimeout.Value - TimeSpan.FromMinutes(1);

            // Lists both released and unreleased runs with no options and groups the assays by
            // experiment name.
            var assays = Program.ListThroughFilter(true, "2024-05-01", "2024-05-31", new string[0], new List<string>()).AssayList
                .Concat(Program.ListThroughFilter(false, "2024-05-01", "2024-05-31", new string[0], new List<string>()).AssayList)
                .ToLookup(a => a.ExperimentName);

            // Only run A is expected to show as locked, with msmith as its owner.
            Assert.Equal(new[] { Tuple.Create(RunA, true, "msmith") }, assays[RunA].Select(a => Tuple.Create(a.ExperimentName, a.IsLocked, a.LockOwnerUserName)));
            Assert.All(assays[RunB].Concat(assays[RunP]), a => Assert.False(a.IsLocked));
        }

        [Fact]
        public void AFilterTheScreenRefusesGivesItsMessagesAndListsNothing()
        {
            var refusals = new List<string>();
            var published = new List<AssayFilterResultEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterResultEvent>().Subscribe(published.Add);

            // With "-" as the start date the job returns null instead of a result.
            Assert.Null(Program.ListThroughFilter(false, "-", "2024-05-31", new string[0], refusals));

            // The refusal is the screen's own message for a missing start date.
            Assert.Equal(new[] { ErrorMessages.AssayFilterValidation_StartDateEmpty }, refusals);
            Assert.Empty(published);
        }

        [Theory]
        [InlineData(Environmental.Archive, new string[0])]
        [InlineData(Environmental.Approval, new[] { "RespiPanel" })]
        public void ApplyPublishesTheFilterForItsEnvironmentAndWaitsForTheResult(Environmental environment, string[] offeredAssays)
        {
            var viewModel = this.Prepared(environment);
            var published = new List<AssayFilterUpdatedEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterUpdatedEvent>().Subscribe(published.Add);

            // Executed twice: after the first apply the command waits for a result, so the second
            // call publishes nothing and Assert.Single holds.
            viewModel.ApplyFilterCommand.Execute(null);
            viewModel.ApplyFilterCommand.Execute(null);

            var update = Assert.Single(published);
            Assert.Equal(environment, update.Environment);
            Assert.Same(viewModel.FilterTO, update.FilterTO);
            // Prepared selects pending assays, yet only the approval environment keeps that
            // choice.
            Assert.Equal(environment == Environmental.Approval, update.FilterTO.IsPendingAssaysSelected);
            Assert.Equal(new DateTime(2024, 5, 1), update.FilterTO.DateFrom);
            // Only the approval environment offers assays to filter by; the archive offers none.
            Assert.Equal(offeredAssays, update.FilterTO.AssayInformation.Select(a => a.AssayName));
            // The operator list pairs each user name with the first and last name from the user
            // directory.
            Assert.Equal(new[] { Tuple.Create("jdoe", "Jane Doe"), Tuple.Create("msmith", "Max Smith") }, viewModel.OperatorList);

            // A result for the other environment does not enable apply again; only a result for
            // its own environment does.
            this.PublishResult(environment == Environmental.Archive ? Environmental.Approval : Environmental.Archive);
            Assert.False(viewModel.ApplyFilterCommand.CanExecute(null));
            this.PublishResult(environment);
            Assert.True(viewModel.ApplyFilterCommand.CanExecute(null));
        }

        [Fact]
        public void ResetAsksItsEnvironmentToResetTheFilterAndClearsTheMessages()
        {
            var viewModel = this.Prepared(Environmental.Archive);
            var requests = new List<RequestResetAssayFilterEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<RequestResetAssayFilterEvent>().Subscribe(requests.Add);
            // Clearing the end date makes the screen give a message at once, before any command
            // runs.
            viewModel.FilterTO.DateTo = null;
            Assert.NotEmpty(viewModel.Messages);

            viewModel.ResetFilterCommand.Execute(null);

            Assert.Equal(Environmental.Archive, Assert.Single(requests).Environment);
            // Reset clears the messages and leaves apply enabled.
            Assert.Empty(viewModel.Messages);
            Assert.True(viewModel.ApplyFilterCommand.CanExecute(null));
        }

        [Theory]
        [MemberData(nameof(InvalidChoices))]
        public void InvalidChoicesGiveTheirMessageAndBlockApply(Action<AssayFilterTO, ISystemConstantsService> choose, string text, Func<ISystemConstantsService, object> argument)
        {
            var limits = this.Resolve<ISystemConstantsService>();
            var viewModel = this.Prepared(Environmental.Archive);
            var published = new List<AssayFilterUpdatedEventArguments>();
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterUpdatedEvent>().Subscribe(published.Add);
            viewModel.FilterTO.IsAdvancedFilterOptionsSelected = true;

            // The choice is made after the view model is prepared, so the screen sees each change
            // as a user's edit.
            choose(viewModel.FilterTO, limits);
            viewModel.ApplyFilterCommand.Execute(null);

            // Exactly one message is expected, formatted with the case's argument in the current
            // culture; cases without a limit pass null, which their formats do not use.
            Assert.Equal(string.Format(CultureInfo.CurrentCulture, text, argument(limits)), Assert.Single(viewModel.Messages).Text);
            // The filter object itself reports invalid too, not only the screen.
            Assert.False(viewModel.FilterTO.IsValid());
            Assert.Empty(published);
        }

        private static object[] Case(Action<AssayFilterTO, ISystemConstantsService> choose, string text, Func<ISystemConstantsService, object> argument = null)
        {
            // A case without a limit gets a function returning null, so every row has three values
            // for the theory.
            return new object[] { choose, text, argument ?? (l => null) };
        }

        /// <summary>
        /// The runs that the example's list job lists in May 2024 with the options.
        /// </summary>
        private IEnumerable<string> List(bool released, params string[] options)
        {
            var refusals = new List<string>();
            // Asserts that the job refuses nothing, then returns the names sorted so comparisons
            // do not depend on the listing's order.
            var result = Program.ListThroughFilter(released, "2024-05-01", "2024-05-31", options, refusals);
            Assert.Empty(refusals);
            return result.AssayList.Select(a => a.ExperimentName).OrderBy(n => n).ToList();
        }

        private void LockAs(string userName, int assayId)
        {
            // A lock service with its own session for userName in Closed mode with no permissions,
            // working on the same in-memory store as the listing.
            var locks = new ObjectLockService(this.Resolve<InMemoryStore>(), new SessionController(userName, ApplicationModes.Closed, new string[0]));
            locks.Initialize("AssaySelectorViewModel");
            // Taking the lock must succeed, or the lock test would start from a wrong state.
            Assert.True(locks.TryToAcquireLockForObject(assayId).Successful);
        }

        private AssayFilterViewModel Prepared(Environmental environment)
        {
            // A May 2024 filter in Closed mode with all four assay statuses selected, so no rule
            // of the screen is broken at the start.
            var filter = new AssayFilterTO { ApplicationMode = ApplicationModes.Closed, DateFrom = new DateTime(2024, 5, 1), DateTo = new DateTime(2024, 5, 31), IsSuccessfulAssaysSelected = true, IsFailedAssaysSelected = true, IsPendingAssaysSelected = true, IsImportedAssaysSelected = true };
            var viewModel = (AssayFilterViewModel)this.Resolve<IAssayFilterViewModel>();
            // Initialize, Prepare and Activate run in this order, as the filter-and-result view
            // calls them.
            viewModel.Initialize(environment, filter);
            viewModel.Prepare(new RegionManager(), RegionNames.AssayFilter_MainRegion);
            viewModel.Activate();
            return viewModel;
        }

        private void PublishResult(Environmental environment)
        {
            // A result with an empty assay list; only its environment matters to the apply
            // command.
            this.Resolve<IEventAggregator>().GetEvent<AssayFilterResultEvent>().Publish(new AssayFilterResultEventArguments(null, false, new ServiceHandle(), true, false, new List<AssayTO>(), environment));
        }
    }
}
