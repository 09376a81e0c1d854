/*
 * Runs a settings export on a worker thread. ExportSettingsAsync wraps the settings and target
 * path in a SettingsExportPayload and passes it, keyed by the handle, to StartThread.
 * CreateWorkerThread supplies the worker, whose DoWork takes that payload as its data, serializes
 * the settings to XML at the path, logs success and sends a completed event. CancelAsyncExport
 * stops the thread for the same handle.
 */
using System;
using Ident.Infrastructure.Services;
using Ident.ResultExplorer.Events.SettingsExport;
using static Ident.ResultExplorer.Resources.Messages;
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Services.SettingsExport
{
	public class SettingsExportService : AsyncServiceBase, ISettingsExportService
	{
		/// <summary>
		/// Kept so the worker can resolve the serialization service at run time.
		/// </summary>
		private readonly IUnityContainer mContainer;

		public SettingsExportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IUnityContainer container) : base(eventAggregator, logger, dispatcher)
		{
			mContainer = container;
		}
		
		public void ExportSettingsAsync(ServiceHandle handle, TransferObjects.Settings settings, string targetPath)
		{
			// One object holds both values because the worker receives a single data argument.
			var settingsExportPayload = new SettingsExportPayload
			{
				SettingsToExport = settings,
				TargetPath = targetPath
			};
			StartThread(handle, settingsExportPayload);
		}

		public void CancelAsyncExport(ServiceHandle handle)
		{
			StopThread(handle);
		}

		/// <summary>
		/// Always reports not busy.
		/// </summary>
		protected override bool IsBusy => false;

		protected override IWorkerThread CreateWorkerThread(ServiceHandle handle)
		{
			// Each call builds a new worker that shares this service's aggregator, dispatcher,
			// logger and container.
			return new SettingsExportWorker("IdEXPORT2", handle, EventAggregator, Dispatcher, Logger, mContainer);
		}

		private class SettingsExportWorker : WorkerThreadBase<SettingsExportCompletedEvent, SettingsExportCompletedArgs, SettingsExportProgressEvent, SettingsExportProgressArgs>
		{
			private readonly IUnityContainer mContainer;
			private readonly IRalsatraLoggerFacade mLogger;

			public SettingsExportWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, IUnityContainer container)
				: base(name, handle, eventAggregator, dispatcher, logger)
			{
				mContainer = container;
				mLogger = logger;
			}

			public override void DoWork(object data)
			{
				var payload = data as SettingsExportPayload;

				var settings = payload.SettingsToExport;
				var targetPath = payload.TargetPath;

				var serializationService = mContainer.Resolve<IXmlSerializationService>();
				serializationService.Serialize(settings, targetPath, true);
				var logMessage = new RalsatraMessage(MessageKeys.Settings_Export_Successful_Msg);
				mLogger.Log(RalsatraLogLevel.Info, RalsatraLogCategory.General, logMessage);
				// On success the args carry no exception, an empty string and the target path.
				SendCompletedEvent(new SettingsExportCompletedArgs(null, ShouldStop(), Handle, string.Empty, targetPath));
			}

			protected override SettingsExportCompletedArgs CreateExceptionArguments(Exception ex)
			{
				// The as cast turns any exception that is not a RalsatraException into null, and
				// both string fields are null here.
				return new SettingsExportCompletedArgs(ex as RalsatraException, false, Handle, null, null);
			}
		}
	}
}
