// Stand-in for the composite application library's region manager (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Regions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A plain registry of named regions; no user interface is involved.
    /// </summary>
    public class RegionManager : IRegionManager, IRegionCollection
    {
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

            public string Name { get; }

            public IEnumerable<object> Views => this.views.ToList();

            public IEnumerable<object> ActiveViews => this.activeViews.ToList();

            public IRegionManager Add(object view)
            {
                return this.Add(view, null, false);
            }

            public IRegionManager Add(object view, string viewName, bool createRegionManagerScope)
            {
                this.views.Add(view);
                return createRegionManagerScope ? new RegionManager() : this.regionManager;
            }

            public void Remove(object view)
            {
                this.activeViews.Remove(view);
                this.views.Remove(view);
            }

            public void Activate(object view)
            {
                if (this.views.Contains(view) && !this.activeViews.Contains(view))
                {
                    this.activeViews.Add(view);
                }
            }

            public void Deactivate(object view)
            {
                this.activeViews.Remove(view);
            }
        }
    }
}
