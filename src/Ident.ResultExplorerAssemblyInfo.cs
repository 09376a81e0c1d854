namespace Ident.ResultExplorer
{
    using System.Diagnostics.CodeAnalysis;

    using Ident.Infrastructure.BaseClasses;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.RexHandling;
    using Ident.Infrastructure.Services.RexAndRetFileServices.RexExport;
    using Ident.Infrastructure.Services.RGAMImportExport;
    using Ident.ResultExplorer.Dialogs;
    using Ident.ResultExplorer.Dialogs.ArchiveEnvironment;
    using Ident.ResultExplorer.Dialogs.Common;
    using Ident.ResultExplorer.Dialogs.Common.FilterAndResultView;
    using Ident.ResultExplorer.Dialogs.Common.FilterView;
    using Ident.ResultExplorer.Dialogs.Common.ResultView;
    using Ident.ResultExplorer.Environments.ArchiveEnvironment;
    using Ident.ResultExplorer.Services;
    using Ident.ResultExplorer.Services.ExperimentExport;
    using Ident.ResultExplorer.Services.ExperimentImport;
    using Ident.ResultExplorer.Services.SettingsExport;
    using Ident.ResultExplorer.Services.SupportPackage;

    using Microsoft.Practices.Composite.Modularity;
    using Unity;
    using Unity.Lifetime;

    using Ralsatra.ApplicationFramework.Presentation.Dialogs;
    using Ralsatra.ApplicationFramework.Presentation.Utility;

    /// <summary>
    /// Bootstrapper for the ResultExplorer module
    /// </summary>
    public class ResultExplorerModule : ModuleBase, IModule
    {
        private IUnityContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultExplorerModule"/> class.
        /// </summary>
        /// <param name="container">The Microsoft Unity container.</param>
        public ResultExplorerModule(IUnityContainer container) : base(container)
        {
            this.container = container;
        }

        /// <summary>
        /// Initialize the module, e.g. register services and modules, or use the specific container e.g. get commands from the container.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "XyZw: Module initialization according PRISM approach")]
        public void Initialize()
        {
            // Services
            this.RegisterLoggableClass<IRexFileExportService, RexFileExportService>();

            this.RegisterLoggableClass<IRGAMExperimentExportService, RGAMExperimentExportService>(new ContainerControlledLifetimeManager());

            this.container.RegisterType<IRGAMExperimentSerializationService, RGAMExperimentSerializationService>();

            this.container.RegisterType<IApprovalController, ApprovalController>(new ContainerControlledLifetimeManager());

            // IApprovalEnvironment
            this.container.RegisterType<IApprovalEnvironmentViewModel, ApprovalEnvironmentViewModel>();
            this.container.RegisterType<IApprovalEnvironmentView, ApprovalEnvironmentView>();
            this.container.InjectAssociatedViewType<ApprovalEnvironmentViewModel, ApprovalEnvironmentView>();
            this.container.InjectAssociatedPreviewViewModelType<ApprovalEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();

            // IArchiveEnvironment
            this.container.RegisterType<IArchiveEnvironmentViewModel, ArchiveEnvironmentViewModel>();
            this.container.RegisterType<IArchiveEnvironmentView, ArchiveEnvironmentView>();
            this.container.InjectAssociatedViewType<ArchiveEnvironmentViewModel, ArchiveEnvironmentView>();
            this.container.InjectAssociatedPreviewViewModelType<ArchiveEnvironmentViewModel, DefaultEnvironmentPreviewViewModel>();

            // Assay Filter and Result view
            this.container.RegisterType<IFilterAndResultViewModel, FilterAndResultViewModel>();
            this.container.RegisterType<IFilterAndResultView, FilterAndResultView>();
            this.container.InjectAssociatedViewType<FilterAndResultViewModel, FilterAndResultView>();

            // Filter view
            this.container.RegisterType<IAssayFilterViewModel, AssayFilterViewModel>();
            this.container.RegisterType<IAssayFilterView, AssayFilterView>();
            this.container.InjectAssociatedViewType<AssayFilterViewModel, AssayFilterView>();

            // Result view
            this.container.RegisterType<IAssayFilterResultViewModel, AssayFilterResultViewModel>();
            this.container.RegisterType<IAssayFilterResultView, AssayFilterResultView>();
            this.container.InjectAssociatedViewType<AssayFilterResultViewModel, AssayFilterResultView>();

            // Assay Retrieval Service
            this.RegisterLoggableClass<IAssayRetrievalController, AssayRetrievalController>();

            // SupportPackage services
            this.RegisterLoggableClass<ISupportPackageService, SupportPackageService>();
            this.RegisterLoggableClass<ISupportPackageUtilityService, SupportPackageUtilityService>();

            // Assay Selector view
            this.container.RegisterType<IAssaySelectorViewModel, AssaySelectorViewModel>();
            this.container.RegisterType<IAssaySelectorView, AssaySelectorView>();
            this.container.InjectAssociatedViewType<AssaySelectorViewModel, AssaySelectorView>();

            // Selected Assay tab view
            this.container.RegisterType<ISelectedAssayTabViewModel, SelectedAssayTabViewModel>();
            this.container.RegisterType<ISelectedAssayTabView, SelectedAssayTabView>();
            this.container.InjectAssociatedViewType<SelectedAssayTabViewModel, SelectedAssayTabView>();

            // Remove Experiments view
            this.container.RegisterType<IRemoveExperimentsViewModel, RemoveExperimentsViewModel>();
            this.container.RegisterType<IRemoveExperimentsView, RemoveExperimentsView>();
            this.container.InjectAssociatedViewType<RemoveExperimentsViewModel, RemoveExperimentsView>();

            this.RegisterLoggableClass<IExperimentExportService, ExperimentExportService>();
            this.RegisterLoggableClass<IExperimentImportService, ExperimentImportService>();
            this.RegisterLoggableClass<ISettingsExportService, SettingsExportService>();
        }
    }
}
