// Stand-in for the composite application library's region manager (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A plain registry of named regions; no user interface is involved (RegionHost shows the regions in views).
    /// </summary>
    public class RegionManager : IRegionManager, IRegionCollection
    {
        /// <summary>
        /// A name that no region has yet gets a new, empty region here, where the library's region
        /// manager throws for a region name it does not hold.
        /// </summary>
        private static readonly ConditionalWeakTable<object, IRegionManager> Scopes = new ConditionalWeakTable<object, IRegionManager>();

        private readonly Dictionary<string, Region> regions = new Dictionary<string, Region>();

        public IRegionCollection Regions => this;

        public IRegion this[string regionName]
        {
            get
            {
                lock (this.regions)
                {
                    if (!this.regions.TryGetValue(regionName, out var region))
                    {
                        region = new Region(regionName, this);
                        this.regions.Add(regionName, region);
                    }

                    return region;
                }
            }
        }

        /// <summary>
        /// Gets the region manager that holds the regions of a view added to a region, or null.
        /// </summary>
        internal static IRegionManager ScopeOf(object view)
        {
            return Scopes.TryGetValue(view, out var scope) ? scope : null;
        }

        private sealed class Region : IRegion
        {
            private readonly List<object> views = new List<object>();
            private readonly List<object> activeViews = new List<object>();
            private readonly IRegionManager regionManager;

            public Region(string name, IRegionManager regionManager)
            {
                this.Name = name;
                this.regionManager = regionManager;
            }

            public event EventHandler ActiveViewsChanged;

            public string Name { get; }

            public IEnumerable<object> ActiveViews => this.activeViews.ToList();

            public IRegionManager Add(object view, string viewName, bool createRegionManagerScope)
            {
                this.views.Add(view);
                var scope = createRegionManagerScope ? new RegionManager() : this.regionManager;
                Scopes.Remove(view);
                Scopes.Add(view, scope);
                return scope;
            }

            public void Remove(object view)
            {
                this.activeViews.Remove(view);
                this.views.Remove(view);
                this.ActiveViewsChanged?.Invoke(this, EventArgs.Empty);
            }

            public void Activate(object view)
            {
                // A view that was never added to this region is silently ignored here and the
                // event is still raised, while the library's region throws ArgumentException.
                if (this.views.Contains(view) && !this.activeViews.Contains(view))
                {
                    this.activeViews.Add(view);
                }

                this.ActiveViewsChanged?.Invoke(this, EventArgs.Empty);
            }

            public void Deactivate(object view)
            {
                this.activeViews.Remove(view);
                this.ActiveViewsChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
