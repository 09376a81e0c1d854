// Stand-in for the composite application library's region collection contract (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Regions
{
    /// <summary>
    /// The regions of a region manager, looked up by name.
    /// </summary>
    public interface IRegionCollection
    {
        /// <summary>
        /// Gets the region with the given name; it is created on first use.
        /// </summary>
        IRegion this[string regionName] { get; }
    }
}
