using System.Diagnostics.CodeAnalysis;
using Ident.ResultExplorer.TransferObjects;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Security;
using System;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ident.Infrastructure.Environments;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.GalteLin.Services;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.TransferObjects;

namespace Ident.ResultExplorer.Services
{
   public class AssayRetrievalController : AsyncServiceBase, IAssayRetrievalController
   {
      #region fields

      private IUnityContainer unityContainer;
      /// <summary>
      /// Initialized to an empty filter so retrieval before SetAssayFilterOptions still has a
      /// filter object.
      /// </summary>
      private AssayFilterTO _assayFilter;
      /// <summary>
      /// Nullable until SetAssayFilterOptions is called; CreateWorkerThread reads Value and throws
      /// if it was never set.
      /// </summary>
      private Environmental? _environment;
      #endregion

      #region ctor

      public AssayRetrievalController(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher,
                                    IUnityContainer container)
         : base(eventAggregator, logger, dispatcher)
      {
         unityContainer = container;
         _assayFilter = new AssayFilterTO();
      }
      #endregion

      #region properties

      private Environmental? Environment
      {
         get { return _environment; }
         set { _environment = value; }
      }
      #endregion
      #region public methods

      /// <summary>
      /// Retrieves info about unreleased assays of the database for the given application mode
      /// </summary>
      /// <param name="appMode">Mode of the application for which assays shall be retrieved</param>
      /// <param name="wasRestricted">Set to true, when restrictions are active and some assays could not be loaded</param>
      /// <returns>transfer objects indicating info about unreleased assays or null when call canceled</returns>
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public IList<AssayTO> RetrieveUnreleasedAssays(ApplicationMode appMode, out bool wasRestricted)
      {
         // The synchronous calls run on the caller's thread and block it until the database query
         // and post-processing finish.
         return RetrieveAsays(_assayFilter, appMode, false, out wasRestricted);
      }

      /// <summary>
      /// Retrieves info about released assays of the database for the given application mode
      /// </summary>
      /// <param name="appMode">Mode of the application for which assays shall be retrieved</param>
      /// <param name="wasRestricted">Set to true, when restrictions are active and some assays could not be loaded</param>
      /// <returns>transfer objects indicating info about released assays or null when call canceled</returns>
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public IList<AssayTO> RetrieveReleasedAssays(ApplicationMode appMode, out bool wasRestricted)
      {
         return RetrieveAsays(_assayFilter, appMode, true, out wasRestricted);
      }

      /// <summary>
      /// Retrieves info about released and full qualified assays of the database for the given application mode in the background (not blocking the UI)
      /// the worker thread is controlled by the handle
      /// </summary>
      /// <param name="handle">Handle to identify the worker thread, through which it can be controlled</param>
      /// <param name="appMode">Mode of the application for which assays shall be retrieved</param>
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public void RetrieveReleasedAssaysAsync(Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle, ApplicationMode appMode)
      {
         RetrieveAsaysAsync(handle, _assayFilter, appMode, true);
      }

      /// <summary>
      /// Retrieves info about unreleased assays of the database for the given application mode in the background (not blocking the UI)
      /// the worker thread is controlled by the handle
      /// </summary>
      /// <param name="handle">Handle to identify the worker thread, through which it can be controlled</param>
      /// <param name="appMode">Mode of the application for which assays shall be retrieved</param>
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public void RetrieveUnreleasedAssaysAsync(Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle, ApplicationMode appMode, bool informIfNoMatchesFound = true)
      {
         RetrieveAsaysAsync(handle, _assayFilter, appMode, false, informIfNoMatchesFound);
      }

      /// <summary>
      /// Cancels the asynchronous call for the given handle
      /// </summary>
      /// <param name="handle">Handle identifying the asynchronous call to cancel</param>
      public void CancelRetrieve(Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle)
      {
         StopThread(handle);
      }

      /// <summary>
      /// Set the assay filter options
      /// </summary>
      /// <param name="assayFilter">assay filter information(AssayFilterTO)</param>
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public void SetAssayFilterOptions(AssayFilterTO assayFilter, Environmental environment)
      {
         // Stored as a deep clone so later edits by the screen to its own filter object do not
         // change a pending or future retrieval.
         _assayFilter = assayFilter.DeepClone();
         Environment = environment;
      }

      /// <summary>
      /// Get the assay filter options
      /// </summary>
      /// <returns>assay filter information(AssayFilterTO)</returns>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "JD: Method call too complex to be a property")]
      [Microsoft.Practices.Unity.InterceptionExtension.Tag("ServiceCall")]
      public AssayFilterTO GetAssayFilterOptions()
      {
         // Returns a clone so callers cannot change the stored filter without going through
         // SetAssayFilterOptions.
         return _assayFilter.DeepClone();
      }

      #endregion
      #region protected overrides

      /// <summary>
      /// A query for whether the service is currently busy with anything or not
      /// </summary>
      protected override bool IsBusy
      {
         get
         {
            // Always reports not busy, so new retrieval threads are never held back by this check.
            return false;
         }
      }

      /// <summary>
      /// Creates the worker thread
      /// </summary>
      /// <param name="handle">
      /// The handle.
      /// </param>
      /// <returns>
      /// Implementation of worker thread interface
      /// </returns>
      protected override Ralsatra.ApplicationFramework.Foundation.AsyncServices.IWorkerThread CreateWorkerThread(Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle)
      {
         // The environment is captured when the worker is created; a later SetAssayFilterOptions
         // does not change running workers.
         return new AssayRetrievalWorker("Assay filter", handle, EventAggregator, Dispatcher, Logger, this.unityContainer, Environment.Value);
      }
      #endregion

      #region private methods

      /// <summary>
      /// build the whole TO graph and query the persistence layer for object data
      /// </summary>
      /// <param name="assayFilterTo">assay filter information(AssayFilterTO)</param>
      /// <param name="appMode">Mode of the application</param>
      /// <param name="retriveReleased">if true, only fully released experiments are returned</param>
      /// <param name="wasRestricted">Set to true, when restrictions are active and some assays could not be loaded</param>
      /// <returns>returns a list of AssayTO's that are fully linked to each other</returns>
      private IList<AssayTO> RetrieveAsays(AssayFilterTO assayFilterTo, ApplicationMode appMode, bool retriveReleased, out bool wasRestricted)
      {
         // retrieve all assays that match the specified criteria from the persistence layer
         return AssayRetrievalWorker.Retrieve(unityContainer.Resolve<IUnitOfWorkFactory>(), unityContainer.Resolve<IExperimentRepositoryProxy>(),
             unityContainer.Resolve<IUserManagementService>(), assayFilterTo, appMode, retriveReleased, out wasRestricted);
      }

      /// <summary>
      /// Retrieves info about assays of the database for the given application mode in the background (not blocking the UI)
      /// the worker thread is controlled by the handle
      /// </summary>
      /// <param name="handle">Handle to identify the worker thread, through which it can be controlled</param>
      /// <param name="assayFilterTo">assay filter information(AssayFilterTO)</param>
      /// <param name="appMode">Mode of the application for which assays shall be retrieved</param>
      /// <param name="retriveReleased">if true, only fully released experiments are returned</param>
      /// <param name="informIfNoMatchesFound">Should the user be informed if no assays could be found?</param>
      private void RetrieveAsaysAsync(ServiceHandle handle, AssayFilterTO assayFilterTo,
                                      ApplicationMode appMode, bool retriveReleased, bool informIfNoMatchesFound = true)
      {
         // The stored filter reference is handed to the worker, which is safe only because
         // SetAssayFilterOptions replaces it with a fresh clone instead of editing it. The tuple
         // order must match the cast in AssayRetrievalWorker.DoWork.
         StartThread(handle, new Tuple<AssayFilterTO, ApplicationMode, bool, bool>(assayFilterTo, appMode, retriveReleased, informIfNoMatchesFound));
      }
      #endregion
   }
}
