// Stand-in for the composite application library's region contract (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A named place that holds views (any objects) and knows which of them are active.
    /// </summary>
    public interface IRegion
    {
        string Name { get; }

        IEnumerable<object> ActiveViews { get; }

        /// <summary>
        /// Raised when a view is activated, deactivated or removed.
        /// </summary>
        event EventHandler ActiveViewsChanged;

        /// <summary>
        /// Adds a view; with <paramref name="createRegionManagerScope"/> returns a new region manager for the view's own regions.
        /// </summary>
        IRegionManager Add(object view, string viewName, bool createRegionManagerScope);

        void Remove(object view);

        void Activate(object view);

        /// <summary>
        /// Makes the view inactive; it stays in the region.
        /// </summary>
        void Deactivate(object view);
    }
}
