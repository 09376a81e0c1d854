namespace Ident.ResultExplorer.Dialogs.Common.FilterView
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view that shows the assay filter.
    /// </summary>
    public interface IAssayFilterView : IView
    {
    }
}
