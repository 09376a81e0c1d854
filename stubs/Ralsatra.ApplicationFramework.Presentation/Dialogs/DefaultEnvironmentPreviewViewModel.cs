// Stand-in for the application framework's default environment preview (outside code that cannot be had). No WPF type.
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// The preview of an environment that has no preview of its own (see UnityContainerExtensions.InjectAssociatedPreviewViewModelType).
    /// </summary>
    public class DefaultEnvironmentPreviewViewModel : ViewModelBase
    {
        public DefaultEnvironmentPreviewViewModel(IUnityContainer container)
            : base(container)
        {
        }
    }
}
