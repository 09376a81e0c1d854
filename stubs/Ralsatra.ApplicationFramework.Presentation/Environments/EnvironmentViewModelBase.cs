// Stand-in for the application framework's environment view model base (outside code that cannot be had). No WPF type: runs under Mono.
namespace Ralsatra.ApplicationFramework.Presentation.Environments
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// Base of the view models of an environment, a top-level work area of the application.
    /// </summary>
    public abstract class EnvironmentViewModelBase : ViewModelBase
    {
        protected EnvironmentViewModelBase(IUnityContainer container)
            : base(container)
        {
        }
    }
}
