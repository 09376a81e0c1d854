// Stand-in for the composite application library's module contract (outside code that cannot be had).
namespace Microsoft.Practices.Composite.Modularity
{
    /// <summary>
    /// A module that the host loads and initializes.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Registers the module's types and services.
        /// </summary>
        void Initialize();
    }
}
