// Stand-in for the application framework's container extensions (outside code that cannot be had): InjectAssociatedViewType and InjectAssociatedPreviewViewModelType.
namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// Ties view model types to their views and preview view models through named container registrations.
    /// </summary>
    public static class UnityContainerExtensions
    {
        /// <summary>
        /// Registers <typeparamref name="TView"/> as the view that <typeparamref name="TViewModel"/> creates when it is prepared.
        /// </summary>
        public static IUnityContainer InjectAssociatedViewType<TViewModel, TView>(this IUnityContainer container)
            where TViewModel : IViewModel
            where TView : IView
        {
            return container.RegisterType(typeof(IView), typeof(TView), AssociatedTypes.ViewRegistrationName(typeof(TViewModel)));
        }

        /// <summary>
        /// Registers <typeparamref name="TPreview"/> as the preview view model of <typeparamref name="TViewModel"/>.
        /// </summary>
        public static IUnityContainer InjectAssociatedPreviewViewModelType<TViewModel, TPreview>(this IUnityContainer container)
            where TViewModel : IViewModel
            where TPreview : IViewModel
        {
            return container.RegisterType(typeof(IViewModel), typeof(TPreview), AssociatedTypes.PreviewRegistrationName(typeof(TViewModel)));
        }
    }
}
