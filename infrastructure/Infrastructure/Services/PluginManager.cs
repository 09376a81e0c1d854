namespace Ident.Infrastructure.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.ObjectModel.Plugin;
    using Unity;

    /// <summary>
    /// The plug-ins the host loaded: each registers its services in a child container of its own,
    /// from which <see cref="Resolve{T}"/> builds them.
    /// </summary>
    public class PluginManager : IPluginManager
    {
        private readonly Dictionary<IPlugin, IUnityContainer> containers = new Dictionary<IPlugin, IUnityContainer>();

        public PluginManager(IUnityContainer container, IEnumerable<IPlugin> plugins)
        {
            foreach (var plugin in plugins)
            {
                var pluginContainer = container.CreateChildContainer();
                plugin.RegisterServices(pluginContainer);
                this.containers[plugin] = pluginContainer;
            }
        }

        public IEnumerable<IPlugin> AllPlugins => this.containers.Keys;

        public T Resolve<T>(PluginKey pluginKey) => this.containers.First(c => c.Key.PluginKey == pluginKey).Value.Resolve<T>();
    }
}
