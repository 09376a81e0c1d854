namespace Ident.Infrastructure.Events
{
    using System;
    using System.Collections.Generic;
    using Ident.Infrastructure.Environments;
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Asks the environment to show a view model over its whole area.
    /// </summary>
    public class OpenFullScreenViewModelEvent : EventAggregatorEventBase<OpenFullScreenViewModelArguments>
    {
    }

    public class OpenFullScreenViewModelArguments
    {
        public OpenFullScreenViewModelArguments(IViewModel viewModel, Environmental environment)
        {
            this.ViewModel = viewModel;
            this.Environment = environment;
        }

        public IViewModel ViewModel { get; }

        public Environmental Environment { get; }
    }

    /// <summary>
    /// Asks the environment to close its full screen view model.
    /// </summary>
    public class CloseFullScreenViewModelEvent : EventAggregatorEventBase<CloseFullScreenViewModelArguments>
    {
    }

    public class CloseFullScreenViewModelArguments
    {
        public CloseFullScreenViewModelArguments(Environmental environment)
        {
            this.Environment = environment;
        }

        public Environmental Environment { get; }
    }

    /// <summary>
    /// Published after a run was released, to continue with the approval of its assays.
    /// </summary>
    public class ProceedToApprovalAfterRunReleaseEvent : EventAggregatorEventBase<ProceedToApprovalAfterRunReleaseEventArgs>
    {
    }

    public class ProceedToApprovalAfterRunReleaseEventArgs
    {
        public ProceedToApprovalAfterRunReleaseEventArgs(string experimentName, DateTime startTime, DateTime finishTime)
        {
            this.ExperimentName = experimentName;
            this.StartTime = startTime;
            this.FinishTime = finishTime;
        }

        public string ExperimentName { get; }

        /// <summary>
        /// Gets the start of the run (UTC).
        /// </summary>
        public DateTime StartTime { get; }

        /// <summary>
        /// Gets the end of the run (UTC).
        /// </summary>
        public DateTime FinishTime { get; }
    }

    /// <summary>
    /// Published when the report of a release was made, which ends the approval of the assay.
    /// </summary>
    public class ReleaseReportFinishedEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }

    /// <summary>
    /// Published when experiments were removed, so that views close their assays.
    /// </summary>
    public class CloseAssaysOfDeletedExperimentEvent : EventAggregatorEventBase<CloseAssaysOfDeletedExperimentEventArgs>
    {
    }

    public class CloseAssaysOfDeletedExperimentEventArgs
    {
        public CloseAssaysOfDeletedExperimentEventArgs(IEnumerable<string> experimentNames)
        {
            this.ExperimentNames = experimentNames;
        }

        public IEnumerable<string> ExperimentNames { get; }
    }
}
