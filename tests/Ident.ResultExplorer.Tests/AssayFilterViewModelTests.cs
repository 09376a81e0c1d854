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
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.PersistenceAccess.Repositories;
    using Ident.ResultExplorer.Dialogs.Common.FilterView;
    using Ident.ResultExplorer.Events;
    using Ident.ResultExplorer.InternalEvents;
    using Ident.ResultExplorer.Resources;
    using Ident.ResultExplorer.TransferObjects;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.GalteLin.Model;
    using Ralsatra.GalteLin.Services;
    using Unity;
    using Xunit;

    /// <summary>
    /// The filter panel of the approval and archive lists, resolved as the module registers it and
    /// prepared as the filter-and-result view does, over the framework's event aggregator.
    /// </summary>
    public class AssayFilterViewModelTests
    {
        private static readonly SystemConstantsService Limits = new SystemConstantsService { MaxExperimentNameLength = 10, MaxSampleIdLength = 5, MaxNumberOfSamplesForFilter = 2, MaxCyclerSerialNumberLength = 4, MinFilterDate = new DateTime(2000, 1, 1) };

        private readonly IUnityContainer container = new UnityContainer();

        private readonly IEventAggregator events = new EventAggregator();

        public AssayFilterViewModelTests()
        {
            var store = new InMemoryStore();
            new AssayProfileRepository(store).SaveOrUpdate(new AssayProfile { Name = "RespiPanel", Version = new RalsatraVersion(), ApplicationMode = ApplicationModes.Closed });
            this.container.RegisterInstance(store);
            this.container.RegisterInstance(this.events);
            this.container.RegisterInstance<IUserManagementService>(new UserDirectory(new[] { new UserInfo { UserName = "jdoe", FirstName = "Jane", LastName = "Doe" } }));
            this.container.RegisterInstance<ISystemConstantsService>(Limits);
            this.container.RegisterType<IAssayProfileRepository, AssayProfileRepository>();
            this.container.RegisterType<IActivationStatusService, ActivationStatusService>();
            this.container.RegisterType<IAssayFilterViewModel, AssayFilterViewModel>();
        }

        public static IEnumerable<object[]> InvalidChoices => new List<object[]>
        {
            Case(f => f.DateFrom = null, "DateFrom", ErrorMessages.AssayFilterValidation_StartDateEmpty),
            Case(f => f.DateTo = null, "DateTo", ErrorMessages.AssayFilterValidation_EndDateEmpty),
            Case(f => f.DateFrom = f.DateTo.Value.AddDays(1), "DateFrom", ErrorMessages.AssayFilterValidation_StartDateLaterThanEndDate),
            Case(f => f.DateFrom = new DateTime(1999, 12, 31), "DateFrom", ErrorMessages.AssayFilterValidation_StartDateTooEarly, Limits.MinFilterDate.ToShortDateString()),
            Case(f => { f.IsSpecificExperimentSelected = true; f.ExperimentName = " "; }, "ExperimentName", ErrorMessages.AssayFilterValidation_ExperimentNameEmpty),
            Case(f => { f.IsSpecificExperimentSelected = true; f.ExperimentName = "Run_2024-05-14_A"; }, "ExperimentName", ErrorMessages.AssayFilterValidation_ExperimentNameTooLong, 10),
            Case(f => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = string.Empty; }, "SampleIds", ErrorMessages.AssayFilterValidation_SampleIDEmpty),
            Case(f => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = "S-123456"; }, "SampleIds", ErrorMessages.AssayFilterValidation_SampleIdTooLong, 5),
            Case(f => { f.IsSpecificSampleIdsSelected = true; f.SampleIds = string.Join(Environment.NewLine, "S1", "S2", "S3"); }, "SampleIds", ErrorMessages.AssayFilterValidation_TooManySampleIds, 2),
            Case(f => f.IsSpecificOperatorSelected = true, "OperatorId", ErrorMessages.AssayFilterValidation_OperatorEmpty),
            Case(f => f.IsSpecificCyclerSelected = true, "CyclerSerialNumber", ErrorMessages.AssayFilterValidation_CyclerSerialNumberEmpty),
            Case(f => { f.IsSpecificCyclerSelected = true; f.CyclerSerialNumber = "12345"; }, "CyclerSerialNumber", ErrorMessages.AssayFilterValidation_CyclerSerialNumberTooLong, 4),
            Case(f => f.IsFilterAssaysSelected = true, "FilterAssays", ErrorMessages.AssayFilterValidation_AssaySelectionEmpty),
            Case(f => { f.IsSuccessfulAssaysSelected = false; f.IsFailedAssaysSelected = false; f.IsImportedAssaysSelected = false; }, "SelectedAssayStatuses", ErrorMessages.AssayFilterValidation_AssayStatusSelection),
        };

        [Theory]
        [InlineData(Environmental.Archive, new[] { AssayReleaseStatus.Released, AssayReleaseStatus.VerifiedBetaOnly }, new[] { AssayReleaseStatus.Released, AssayReleaseStatus.PartiallyReleased }, new string[0])]
        [InlineData(Environmental.Approval, new[] { AssayReleaseStatus.FullyApproved, AssayReleaseStatus.Ready, AssayReleaseStatus.Rejected }, new[] { AssayReleaseStatus.Unreleased, AssayReleaseStatus.UnreleasedWithPartiallyReleased, AssayReleaseStatus.PartiallyReleased }, new[] { "RespiPanel" })]
        public void ApplyPublishesTheChosenFilterForItsEnvironmentAndWaitsForTheResult(Environmental environment, AssayReleaseStatus[] defaults, AssayReleaseStatus[] chosen, string[] offeredAssays)
        {
            var viewModel = this.Prepared(environment, defaults);
            var published = new List<AssayFilterUpdatedEventArguments>();
            this.events.GetEvent<AssayFilterUpdatedEvent>().Subscribe(published.Add);
            // Each environment reads only its own combined option (archive: released, approval: unreleased).
            viewModel.IsReleasedAndPartiallyReleasedSelected = true;
            viewModel.IsUnreleasedAndPartiallyReleasedSelected = true;

            viewModel.ApplyFilterCommand.Execute(null);
            viewModel.ApplyFilterCommand.Execute(null);

            var update = Assert.Single(published);
            Assert.Equal(environment, update.Environment);
            Assert.Same(viewModel.FilterTO, update.FilterTO);
            // Lists, not arrays: under Mono xunit reads enum arrays' items as Int32.
            Assert.Equal(chosen.ToList(), update.FilterTO.ReleaseStatuses.ToList());
            Assert.Equal(environment == Environmental.Approval, update.FilterTO.IsPendingAssaysSelected);
            Assert.Equal(new DateTime(2024, 5, 1), update.FilterTO.DateFrom);
            Assert.Equal(offeredAssays, update.FilterTO.AssayInformation.Select(a => a.AssayName));
            Assert.Equal(new[] { Tuple.Create("jdoe", "Jane Doe") }, viewModel.OperatorList);

            this.PublishResult(environment == Environmental.Archive ? Environmental.Approval : Environmental.Archive);
            Assert.False(viewModel.ApplyFilterCommand.CanExecute(null));
            this.PublishResult(environment);
            Assert.True(viewModel.ApplyFilterCommand.CanExecute(null));
        }

        [Fact]
        public void ResetAsksItsEnvironmentToResetTheFilterAndClearsTheMessages()
        {
            var viewModel = this.Prepared(Environmental.Archive, AssayReleaseStatus.Released);
            var requests = new List<RequestResetAssayFilterEventArguments>();
            this.events.GetEvent<RequestResetAssayFilterEvent>().Subscribe(requests.Add);
            viewModel.FilterTO.DateTo = null;
            Assert.NotEmpty(viewModel.Messages);

            viewModel.ResetFilterCommand.Execute(null);

            Assert.Equal(Environmental.Archive, Assert.Single(requests).Environment);
            Assert.Empty(viewModel.Messages);
            Assert.True(viewModel.ApplyFilterCommand.CanExecute(null));
        }

        [Theory]
        [MemberData(nameof(InvalidChoices))]
        public void InvalidChoicesGiveTheirMessageAndBlockApply(Action<AssayFilterTO> choose, string key, string text)
        {
            var viewModel = this.Prepared(Environmental.Archive, AssayReleaseStatus.Released);
            var published = new List<AssayFilterUpdatedEventArguments>();
            this.events.GetEvent<AssayFilterUpdatedEvent>().Subscribe(published.Add);
            viewModel.FilterTO.IsAdvancedFilterOptionsSelected = true;

            choose(viewModel.FilterTO);
            viewModel.ApplyFilterCommand.Execute(null);

            var message = Assert.Single(viewModel.Messages);
            Assert.Equal(key, message.Key);
            Assert.Equal(text, message.Text);
            Assert.False(viewModel.FilterTO.IsValid());
            Assert.Empty(published);
        }

        private static object[] Case(Action<AssayFilterTO> choose, string key, string text, params object[] arguments)
        {
            return new object[] { choose, key, string.Format(CultureInfo.CurrentCulture, text, arguments) };
        }

        private AssayFilterViewModel Prepared(Environmental environment, params AssayReleaseStatus[] releaseStatuses)
        {
            var filter = new AssayFilterTO { ApplicationMode = ApplicationModes.Closed, DateFrom = new DateTime(2024, 5, 1), DateTo = new DateTime(2024, 5, 31), IsSuccessfulAssaysSelected = true, IsFailedAssaysSelected = true, IsPendingAssaysSelected = true, IsImportedAssaysSelected = true };
            filter.ReleaseStatuses.AddRange(releaseStatuses);
            var viewModel = (AssayFilterViewModel)this.container.Resolve<IAssayFilterViewModel>();
            viewModel.Initialize(environment, filter);
            viewModel.Prepare(new RegionManager(), RegionNames.AssayFilter_MainRegion);
            viewModel.Activate();
            return viewModel;
        }

        private void PublishResult(Environmental environment)
        {
            this.events.GetEvent<AssayFilterResultEvent>().Publish(new AssayFilterResultEventArguments(null, false, new ServiceHandle(), true, false, new List<AssayTO>(), environment));
        }
    }
}
