/*
 * Runs experiment exports on worker threads through AsyncServiceBase. ExportAsync and CancelAsync
 * forward a ServiceHandle to the base class's StartThread and StopThread. The CreateWorkerThread
 * override supplies an ExperimentExportWorker built with the event aggregator, dispatcher, logger
 * and Unity container.
 */
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

namespace Ident.ResultExplorer.Services.ExperimentExport
{
    public class ExperimentExportService : AsyncServiceBase, IExperimentExportService
    {
        #region Fields

        private readonly IUnityContainer m_container;

        #endregion

        #region Initialization

        public ExperimentExportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IUnityContainer container)
                : base(eventAggregator, logger, dispatcher)
        {
            m_container = container;
        }

        #endregion

        #region IExperimentExportService implementation

        public void ExportAsync(ServiceHandle handle, ExperimentExportPayload payload)
        {
            // The payload goes to the base class together with the handle, and CancelAsync takes a
            // handle to stop an export.
            StartThread(handle, payload);
        }

        public void CancelAsync(ServiceHandle handle)
        {
            StopThread(handle);
        }

        protected override bool IsBusy
        {
            get
            {
                // The value is fixed at false, whatever exports are running.
                return false;
            }
        }

        protected override IWorkerThread CreateWorkerThread(ServiceHandle handle)
        {
            return new ExperimentExportWorker(Resources.ThreadNames.ExperimentExportService, handle, EventAggregator, Dispatcher, Logger, m_container);
        }

        #endregion

    }
}
