// Stand-in for the application framework's view/view-model association (outside code that cannot be had): the container names under which the associations are kept.
namespace Ralsatra.ApplicationFramework.Presentation
{
    using System;

    /// <summary>
    /// Names the container registrations that tie a view model type to its view and to its preview view model.
    /// </summary>
    public static class AssociatedTypes
    {
        /// <summary>
        /// Gets the name under which the view of <paramref name="viewModelType"/> is registered as IView.
        /// </summary>
        public static string ViewRegistrationName(Type viewModelType)
        {
            return "View:" + viewModelType.FullName;
        }

        /// <summary>
        /// Gets the name under which the preview view model of <paramref name="viewModelType"/> is registered as IViewModel.
        /// </summary>
        public static string PreviewRegistrationName(Type viewModelType)
        {
            return "Preview:" + viewModelType.FullName;
        }
    }
}
