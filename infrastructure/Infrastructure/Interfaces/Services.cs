namespace Ident.Infrastructure.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Ident.Infrastructure.Constants;
    using Ident.Infrastructure.Interfaces.Plugins;
    using Ident.ObjectModel.Experiments;
    using Ident.ObjectModel.Plugin;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Writes the application's audit trail.
    /// </summary>
    public interface IIdentAuditTrailLogger
    {
        void Log(AuditTrailContext context, RalsatraMessage message, Experiment experiment);
    }

    /// <summary>
    /// Exports assay profiles to files.
    /// </summary>
    public interface IAssayProfileExportService
    {
        /// <summary>
        /// Writes the profile to the file and publishes AssayProfileExportCompletedEvent.
        /// </summary>
        void ExportAssayProfileAsync(ServiceHandle handle, AssayProfile assayProfile, string filePath);
    }

    /// <summary>
    /// The analysis plug-ins the host loaded.
    /// </summary>
    public interface IPluginManager
    {
        IEnumerable<IPlugin> AllPlugins { get; }

        /// <summary>
        /// Gets the plug-in's implementation of <typeparamref name="T"/>.
        /// </summary>
        T Resolve<T>(PluginKey pluginKey);
    }

    public interface IRunProfileCompatibilityCheckService
    {
        /// <summary>
        /// Merges the run profiles of the assay profiles into the one run profile of an experiment.
        /// </summary>
        RunProfile MergeRunProfiles(IEnumerable<AssayProfileKey> assayProfileKeys);
    }

    public interface IApplicationIdService
    {
        /// <summary>
        /// Gets the id of this installation of the application.
        /// </summary>
        Guid GetApplicationId();
    }

    /// <summary>
    /// The limits and secrets the application is configured with.
    /// </summary>
    public interface ISystemConstantsService
    {
        int MaxCyclerSerialNumberLength { get; }

        int MaxSampleIdLength { get; }

        int MaxNumberOfSamplesForFilter { get; }

        int MaxExperimentNameLength { get; }

        /// <summary>
        /// Gets the earliest date a filter may start at.
        /// </summary>
        DateTime MinFilterDate { get; }

        /// <summary>
        /// Gets the number of assays above which the lists warn that showing them is slow.
        /// </summary>
        int AssaysForApprovalAndArchiveWarningQuerySize { get; }

        /// <summary>
        /// Gets the number of assays at which a query is cut.
        /// </summary>
        int GetAssaysForApprovalAndArchiveMaxQuerySize { get; }

        string SupportPackagePassword { get; }
    }

    /// <summary>
    /// The folders the user chose last.
    /// </summary>
    public interface IMostRecentlyUsedService
    {
        string PathForExportedExperimentsForClosedMode { get; set; }

        string PathForExportedExperimentsForUDTMode { get; set; }

        string ExperimentImportPathForClosedMode { get; set; }

        string ExperimentImportPathForUDTMode { get; set; }

        string SupportPackageExportPath { get; set; }
    }

    public interface IActivationStatusService
    {
        /// <summary>
        /// Gets the names of the assay profiles of the mode.
        /// </summary>
        IEnumerable<string> GetAllAssayProfileNames(ApplicationMode applicationMode);
    }
}
