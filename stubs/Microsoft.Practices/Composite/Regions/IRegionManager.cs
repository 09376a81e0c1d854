// Stand-in for the composite application library's region manager contract (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Regions
{
    /// <summary>
    /// Holds the named regions into which views are placed.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>
        /// Gets the regions by name.
        /// </summary>
        IRegionCollection Regions { get; }
    }
}
