namespace Ident.ResultExplorer.Dialogs.ArchiveEnvironment
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The dialog view that confirms the removal of experiments.
    /// </summary>
    public interface IRemoveExperimentsView : IView
    {
    }
}
