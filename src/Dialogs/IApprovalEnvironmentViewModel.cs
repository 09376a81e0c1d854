namespace Ident.ResultExplorer.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view model of the Approval environment.
    /// </summary>
    public interface IApprovalEnvironmentViewModel : IViewModel
    {
    }
}
