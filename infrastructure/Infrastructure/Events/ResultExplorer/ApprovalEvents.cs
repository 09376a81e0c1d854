namespace Ident.Infrastructure.Events.ResultExplorer
{
    using Ralsatra.ApplicationFramework.Foundation.Events;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Published when the user edited the approval of the open assay (or undid all edits).
    /// </summary>
    public class AssayHasBeenEditedEvent : EventAggregatorEventBase<AssayHasBeenEditedEventArgs>
    {
    }

    public class AssayHasBeenEditedEventArgs
    {
        public AssayHasBeenEditedEventArgs(bool assayHasBeenEdited)
        {
            this.AssayHasBeenEdited = assayHasBeenEdited;
        }

        public bool AssayHasBeenEdited { get; }
    }

    /// <summary>
    /// Published when the edits of an assay's approval became valid or invalid.
    /// </summary>
    public class ApprovalAssayValidationChangedEvent : EventAggregatorEventBase<ApprovalAssayValidationChangedEventArguments>
    {
    }

    public class ApprovalAssayValidationChangedEventArguments
    {
        public ApprovalAssayValidationChangedEventArguments(bool isValid)
        {
            this.IsValid = isValid;
        }

        public bool IsValid { get; }
    }

    /// <summary>
    /// Published when the open assay got or lost samples that can be released.
    /// </summary>
    public class ApprovalAssayCanReleaseChangedEvent : EventAggregatorEventBase<ApprovalAssayCanReleaseChangedEventArguments>
    {
    }

    public class ApprovalAssayCanReleaseChangedEventArguments
    {
        public ApprovalAssayCanReleaseChangedEventArguments(bool hasSamplesToRelease)
        {
            this.HasSamplesToRelease = hasSamplesToRelease;
        }

        public bool HasSamplesToRelease { get; }
    }

    /// <summary>
    /// Asks the assay tab to show a view model over its interactive area.
    /// </summary>
    public class ApprovalAssayTabOpenPopupDialogEvent : EventAggregatorEventBase<ApprovalAssayTabOpenPopupDialogEventArgs>
    {
    }

    public class ApprovalAssayTabOpenPopupDialogEventArgs
    {
        public ApprovalAssayTabOpenPopupDialogEventArgs(IViewModel viewModel)
        {
            this.ViewModel = viewModel;
        }

        public IViewModel ViewModel { get; }
    }

    /// <summary>
    /// Asks the assay tab to close the view model shown over it.
    /// </summary>
    public class ApprovalAssayTabClosePopupDialogEvent : EventAggregatorEventBase<EmptyEventArgument>
    {
    }

    /// <summary>
    /// Asks whether an approval is open; an open one sets <see cref="CheckWhetherApprovalInProgressEventArgs.IsApprovalInProgress"/>.
    /// </summary>
    public class CheckWhetherApprovalInProgressEvent : EventAggregatorEventBase<CheckWhetherApprovalInProgressEventArgs>
    {
    }

    public class CheckWhetherApprovalInProgressEventArgs
    {
        public bool IsApprovalInProgress { get; set; }
    }

    /// <summary>
    /// Asks the assay's view to undo the edits of its approval.
    /// </summary>
    public class AssayHasBeenReset : EventAggregatorEventBase<AssayHasBeenResetEventArgs>
    {
    }

    public class AssayHasBeenResetEventArgs
    {
        public AssayHasBeenResetEventArgs(int assayId)
        {
        }
    }

    /// <summary>
    /// Asks the assay's view to save its approval.
    /// </summary>
    public class SaveAssayApprovalEvent : EventAggregatorEventBase<SaveAssayApprovalEventArguments>
    {
    }

    public class SaveAssayApprovalEventArguments
    {
        public SaveAssayApprovalEventArguments(int assayId)
        {
            this.AssayId = assayId;
        }

        public int AssayId { get; }
    }

    /// <summary>
    /// Asks the assay's view to release its samples and report them.
    /// </summary>
    public class ReleaseReportEvent : EventAggregatorEventBase<ReleaseReportEventArgs>
    {
    }

    public class ReleaseReportEventArgs
    {
        public ReleaseReportEventArgs(int assayId)
        {
            this.AssayId = assayId;
        }

        public int AssayId { get; }
    }
}
