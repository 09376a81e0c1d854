namespace Ident.ResultExplorer.Dialogs.Common.FilterAndResultView
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view that shows the assay filter beside its results.
    /// </summary>
    public interface IFilterAndResultView : IView
    {
    }
}
