// Stand-in for an assay analysis plug-in that the host's plug-in manager loads (a separate program, which cannot be had): its key and behaviour come from the example's settings file.
namespace HostStandIns
{
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.ObjectModel.Plugin;
    using Unity;

    /// <summary>
    /// The loaded plug-in: its key, whether it makes its reports itself, and its services.
    /// </summary>
    public class AssayAnalysisPlugin : IPlugin, IPluginBehaviorService
    {
        public AssayAnalysisPlugin(PluginKey pluginKey, bool usesPluginSpecificReporting)
        {
            this.PluginKey = pluginKey;
            this.UsesPluginSpecificReporting = usesPluginSpecificReporting;
        }

        public PluginKey PluginKey { get; }

        public bool UsesPluginSpecificReporting { get; }

        public void RegisterServices(IUnityContainer container)
        {
            container.RegisterInstance<IPluginBehaviorService>(this);
            container.RegisterType<IPluginReportGenerationService, PluginReportGenerationService>();
            container.RegisterType<IPluginPlotsAndResultsViewModel, PluginPlotsAndResultsViewModel>();
        }
    }
}
