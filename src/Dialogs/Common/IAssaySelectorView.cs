namespace Ident.ResultExplorer.Dialogs.Common
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// The view that shows the selected assays.
    /// </summary>
    public interface IAssaySelectorView : IView
    {
    }
}
