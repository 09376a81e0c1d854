// Stand-in for the application framework's MVVM view contract (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// A view that shows a view model.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets or sets the view model that the view shows.
        /// </summary>
        IViewModel ViewModel { get; set; }
    }
}
