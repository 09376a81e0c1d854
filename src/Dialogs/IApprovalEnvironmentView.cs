namespace Ident.ResultExplorer.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of the Approval environment.
    /// </summary>
    public interface IApprovalEnvironmentView : IView
    {
    }
}
