/*
 * Runs support package creation as a background operation that can be cancelled: CreateAsync
 * starts a thread for the handle with the payload as its argument, and CancelAsync stops that
 * thread. For each handle, the worker factory resolves the rex file, assay profile and settings
 * export services from the container. It then passes them, together with the container itself, to
 * a new SupportPackageWorker, which builds the package and reports through the base class's
 * events.
 */
using Ident.Infrastructure.Constants;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.RexHandling;
using Ident.ObjectModel.Containers;
using Ident.ResultExplorer.Services.SettingsExport;
using Microsoft.Practices.Composite.Events;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ident.ResultExplorer.Services.SupportPackage
{
    public class SupportPackageService : AsyncServiceBase, ISupportPackageService
    {
        #region Fields

        private readonly IUnityContainer myContainer;
        private readonly IUnitOfWorkFactory myUnitOfWorkFactory;

        #endregion

        #region Constructor

        public SupportPackageService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IUnityContainer container, IUnitOfWorkFactory unitOfWorkFactory)
            : base(eventAggregator, logger, dispatcher)
        {
            this.myContainer = container;
            this.myUnitOfWorkFactory = unitOfWorkFactory;
        }

        #endregion 

        #region Methods

        /// <summary>
        /// The ServiceCall tag lets Unity interception policies that use a tag matching rule select
        /// this method; CancelAsync carries the same tag.
        /// </summary>
        [TagAttribute("ServiceCall")]
        public void CreateAsync(ServiceHandle handle, SupportPackagePayload payload)
        {
            StartThread(handle, payload);
        }

        [TagAttribute("ServiceCall")]
        public void CancelAsync(ServiceHandle handle)
        {
            StopThread(handle);
        }

        #endregion

        protected override bool IsBusy => false;

        protected override IWorkerThread CreateWorkerThread(ServiceHandle handle)
        {
            // Resolved again for each new worker, so each run gets whatever instances the
            // container's registrations supply.
            IRexFileExportService rexFileExportService = myContainer.Resolve<IRexFileExportService>();
            var assayProfileExportService = myContainer.Resolve<IAssayProfileExportService>();
            var settingsExportService = myContainer.Resolve<ISettingsExportService>();

            return new SupportPackageWorker(ResultExplorer.Resources.ThreadNames.SupportPackageService_WorkerThread_Name, handle, EventAggregator, Dispatcher, Logger, this.myContainer, rexFileExportService, assayProfileExportService, settingsExportService);
        }
    }
}
