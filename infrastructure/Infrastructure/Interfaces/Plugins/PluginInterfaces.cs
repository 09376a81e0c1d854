namespace Ident.Infrastructure.Interfaces.Plugins
{
    using Ident.Infrastructure.Environments;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Plugin;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// A loaded analysis plug-in.
    /// </summary>
    public interface IPlugin
    {
        PluginKey PluginKey { get; }

        /// <summary>
        /// Registers the plug-in's services (IPluginBehaviorService, IPluginReportGenerationService,
        /// IPluginPlotsAndResultsViewModel, ...) in the container the plug-in manager gives it, a
        /// child of the application's container.
        /// </summary>
        void RegisterServices(IUnityContainer container);
    }

    /// <summary>
    /// How a plug-in behaves.
    /// </summary>
    public interface IPluginBehaviorService
    {
        /// <summary>
        /// Gets whether the plug-in makes its reports itself.
        /// </summary>
        bool UsesPluginSpecificReporting { get; }
    }

    /// <summary>
    /// The reports a plug-in makes itself.
    /// </summary>
    public interface IPluginReportGenerationService
    {
        /// <summary>
        /// Writes the report of the experiment's assay for a support package and publishes
        /// PluginReportGenerationServiceCompletedEvent with its file.
        /// </summary>
        void GenerateReportForSupportPackageAsync(ServiceHandle handle, string experimentName, AssayProfileKey assayProfileKey);
    }

    /// <summary>
    /// The plug-in's view model of an assay's plots and results.
    /// </summary>
    public interface IPluginPlotsAndResultsViewModel : IViewModel
    {
        void Initialize(AssayProfile assayProfile, Experiment experiment, Environmental environment, int assayId);

        /// <summary>
        /// Disposes the views the view model opened.
        /// </summary>
        void DisposeChildViews();
    }
}
