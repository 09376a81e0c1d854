// Stand-in for the application framework's view model visibility state (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Whether a view model is shown (active) or not.
    /// </summary>
    public enum ViewModelState
    {
        Hidden,
        Normal
    }
}
