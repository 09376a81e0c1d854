/*
 * Runs experiment import as a background operation that can be cancelled: ImportExperimentAsync
 * passes the source path to the base class's thread start under the caller's handle, and
 * CancelImport stops the thread for that handle. For each handle, the override below builds an
 * ExperimentImportWorker and gives it the event aggregator, dispatcher, logger, container and
 * session controller. That worker does the deserializing and saving and reports back through a
 * completion event.
 */
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ident.ResultExplorer.Services.ExperimentImport
{
    public class ExperimentImportService : AsyncServiceBase, IExperimentImportService
    {
        #region Fields

        private readonly IUnityContainer myContainer;
        private readonly ISessionController sessionController;

        #endregion

        #region Constructor

        public ExperimentImportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IUnityContainer container, ISessionController sessionController)
            : base(eventAggregator, logger, dispatcher)
        {
            this.myContainer = container;
            this.sessionController = sessionController;
        }

        #endregion

        #region Methods

        public void ImportExperimentAsync(ServiceHandle handle, string sourcePath)
        {
            // The path goes in as the untyped thread argument and arrives as the worker's DoWork
            // data, where a non-string value ends the run with a failure event.
            StartThread(handle, sourcePath);
        }
        public void CancelImport(ServiceHandle handle)
        {
            StopThread(handle);
        }

        #endregion

        protected override bool IsBusy => false;

        protected override IWorkerThread CreateWorkerThread(ServiceHandle handle)
        {
            return new ExperimentImportWorker(ResultExplorer.Resources.ThreadNames.ExperimentImportService_WorkerThread_Name, handle, EventAggregator, Dispatcher, Logger, this.myContainer, this.sessionController);
        }
    }
}
