// Stand-in for the application framework's MVVM view model contract (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// A view model with the life cycle prepare, activate, deactivate, release.
    /// </summary>
    public interface IViewModel
    {
        string DisplayName { get; set; }

        bool IsActive { get; }

        bool CanActivate { get; }

        bool CanDeactivate { get; }

        bool CanRelease { get; }

        /// <summary>
        /// Creates the view (if one is associated) and places it into the named region.
        /// </summary>
        void Prepare(IRegionManager regionManager, string regionName);

        /// <summary>
        /// As <see cref="Prepare(IRegionManager, string)"/>; with <paramref name="createScope"/> the view model's own regions live in a new region manager.
        /// </summary>
        void Prepare(IRegionManager regionManager, string regionName, bool createScope);

        void Activate();

        void Deactivate();

        void Release();
    }
}
