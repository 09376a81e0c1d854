namespace Ident.ResultExplorer.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view of one selected assay tab.
    /// </summary>
    public interface ISelectedAssayTabView : IView
    {
    }
}
