namespace Ident.ResultExplorer.Dialogs.Common.ResultView
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view that shows the results of the assay filter.
    /// </summary>
    public interface IAssayFilterResultView : IView
    {
    }
}
