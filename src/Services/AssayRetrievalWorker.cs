using Ident.Infrastructure.Environments;
using Ident.Infrastructure.Exceptions;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Profiles.Assay;
using Ident.ResultExplorer.Events;
using Ident.ResultExplorer.Exceptions;
using static Ident.ResultExplorer.Resources.TechnicalMessages;
using Ident.ResultExplorer.TransferObjects;
using CommonServiceLocator;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.GalteLin.Services;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Globalization;
using Microsoft.Practices.Composite.Events;
using Ident.ResultExplorer.Resources;
using System.Diagnostics.CodeAnalysis;

namespace Ident.ResultExplorer.Services
{
   /// <summary>
   /// Implements a worker thread in which the retrieval of assays is doen (via database)
   /// </summary>
   public class AssayRetrievalWorker : WorkerThreadBase<AssayFilterResultEvent, AssayFilterResultEventArguments, AsyncServiceProgressEvent<AsyncServiceProgressArgs>, AsyncServiceProgressArgs>
   {
      private readonly IUnityContainer unityContainer;
      private readonly Environmental environment;

      public AssayRetrievalWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher,
                                  IRalsatraLoggerFacade logger, IUnityContainer container, Environmental environment) :
         base(name, handle, eventAggregator, dispatcher, logger)
      {
         unityContainer = container;
         this.environment = environment;
      }

      /// <summary>
      /// Run thread, does database access for retrieving assays
      /// </summary>
      /// <param name="data">Data containing 4 fields:
      /// <ul>
      /// <li>Item1: AssayFilterTO, defining filter criteria</li>
      /// <li>Item2: AppMode</li>
      /// <li>Item3: retrieveFullyReleasedAssays - decides if RetrieveReleasedAssays (true) or RetrieveUnreleasedAssays (false) shall be called on repository layer</li>
      /// <li>Item4: InformIfNoMatchesFound - decides if user shall be notified if no assays were found on database</li>
      /// </ul>
      /// </param>
      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "General exception is caught intentionelly, because multiple exception types can occur.")]
      public override void DoWork(object data)
      {
         // The async path packs the arguments as this exact four-field tuple; any other shape,
         // including null, ends here as a failed completion rather than an exception.
         var typed = data as Tuple<AssayFilterTO, ApplicationMode, bool, bool>;

         // if typed is null something went wrong
         if (typed == null)
         {
            // Failures are reported through the completed event so the subscriber always receives
            // exactly one completion per run, even on bad input.
            SendCompletedEvent(CreateExceptionArguments(new ArgumentNullException(TechnicalKeys.DataIsNull)));
            return;
         }
         AssayFilterTO assayFilterTo = typed.Item1;
         ApplicationMode appMode = typed.Item2;
         bool retrieveFullyReleasedAssays = typed.Item3;
         bool informIfNoMatchesFound = typed.Item4;

         try
         {
            IList<AssayTO> assays = null;
            bool wasRestricted = false;
            IUnitOfWorkFactory uowf = unityContainer.Resolve<IUnitOfWorkFactory>();
            var experimentRepository = unityContainer.Resolve<IExperimentRepositoryProxy>();
            var userManagementService = unityContainer.Resolve<IUserManagementService>();

            // The same static Retrieve serves the synchronous controller path, so both paths
            // filter and post-process assays identically.
            assays = Retrieve(uowf, experimentRepository, userManagementService, assayFilterTo, appMode, retrieveFullyReleasedAssays, out wasRestricted);

            // ShouldStop() is passed along so a listener can tell a cancelled run from a normal
            // one; the list is still sent either way.
            SendCompletedEvent(new AssayFilterResultEventArguments(null, ShouldStop(), Handle, true, wasRestricted, assays, environment,
                                                                   informIfNoMatchesFound));

         }
         catch (Exception ex)
         {
            // Any exception is turned into a completion event instead of escaping the worker
            // thread, where nothing would observe it.
            SendCompletedEvent(CreateExceptionArguments(ex));
         }
      }

      /// <summary>
      /// Creates the exception arguments.
      /// </summary>
      /// <param name="ex">The ex.</param>
      /// <returns></returns>
      protected override AssayFilterResultEventArguments CreateExceptionArguments(Exception ex)
      {
         // Framework exceptions already carry a user message and are passed through unchanged;
         // everything else is wrapped below with the original as inner exception.
         RalsatraException qualificationException = ex as RalsatraException;

         if (qualificationException != null)
         {
            return new AssayFilterResultEventArguments(qualificationException, false, Handle, false, false, null, environment);
         }

         // otherwise try to find a logical translation of raised exception
         return new AssayFilterResultEventArguments(
            new AssayRetrievalException(
               new RalsatraMessage(
                  MessageKeys.AssayRetrievalService_RetrievalFailed_ExceptionOccured,
                  ex.Message),
               ex),
            false,
            Handle,
            false,
            false,
            null,
            environment);
      }

      /// <summary>
      /// builds full referenced graph of the AssayTO's
      /// </summary>
      /// <param name="unitOfWorkFactory">The unit of work factory - need for diposable pattern</param>
      /// <param name="experimentRepository">The experiment repository - to retrieve data from db</param>
      /// <param name="filter">The assay filter to - contains the filter which assays shall be retrieved</param>
      /// <param name="retrieveFullyReleasedAssays">retrieveFullyReleasedAssays - decides if RetrieveReleasedAssays (true) or RetrieveUnreleasedAssays (false) shall be called on repository layer</param>
      /// <returns></returns>
      [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
         Justification = "JD: The usage of out parameters is by design.")]
      public static IList<AssayTO> Retrieve(IUnitOfWorkFactory unitOfWorkFactory, IExperimentRepositoryProxy experimentRepository, IUserManagementService userManagementService,
                                                AssayFilterTO filter, ApplicationMode appMode, bool retrieveFullyReleasedAssays, out bool wasRestricted)
      {
         IList<AssayTO> assayTos = null;
         // Users are loaded before the unit of work opens, so the user service call is not part of
         // that database scope.
         Dictionary<string, string> allUsers = BuildUserDictionary(userManagementService);

         // The unit of work must stay open until the loop ends, because operator and plugin
         // details are read from the loaded assays inside it.
         using (unitOfWorkFactory.Create())
         {
            //use assay dates from gui since the EndDate is used in filter TO as DateTime.Today or DateTime.Now when applying a quick filter-criteria "Today"
            if (filter.IsAdvancedFilterOptionsSelected)
            {
               AssayAdvancedFilterTO assayAdvancedFilterTo = GetDbFilterFromGuiFilter(filter);
               // Both branches assign wasRestricted, which is why the out parameter is definitely
               // set before returning.
               assayTos = retrieveFullyReleasedAssays
                             ? experimentRepository.GetAssaysByAdvancedFilter(assayAdvancedFilterTo, appMode, true, out wasRestricted)
                             : experimentRepository.GetAssaysByAdvancedFilter(assayAdvancedFilterTo, appMode, out wasRestricted);
            }
            else
            {
               // DateFrom and DateTo are nullable; Value throws if the caller left either unset.
               assayTos = retrieveFullyReleasedAssays
                             ? experimentRepository.GetReleasedAssaysByDateInterval(filter.DateFrom.Value, filter.DateTo.Value, appMode, true, out wasRestricted)
                             : experimentRepository.GetUnreleasedAssaysByDateInterval(filter.DateFrom.Value, filter.DateTo.Value, appMode, out wasRestricted);
            }

            // populate full name of operator if operator is a full external user
            IList<AssayProfile> allAssayProfiles = GetAllAssayProfiles(appMode);

            // Operator name resolution order: imported runs get a fixed label, then an exact user
            // match, then the service user prefix, then a prefix match against known users.
            foreach (AssayTO assay in assayTos)
            {
               if (assay.Status == AssayStatus.Imported)
               {
                  assay.OperatorFullName = Labels.AssaySelectionView_OperatorName;
               }
               else if (allUsers.ContainsKey(assay.OperatorName))
               {
                  assay.OperatorFullName = allUsers[assay.OperatorName];
               }
               else if (assay.OperatorName.ToUpper(CultureInfo.InvariantCulture).StartsWith(SystemConstantsService.ServiceUserName.ToUpper(CultureInfo.InvariantCulture), StringComparison.CurrentCulture))
               {
                  assay.OperatorFullName = assay.OperatorName;
               }
               else
               {
                  // Fallback for shortened stored names: a user name starting with the stored name
                  // is taken, e.g. "jdo" matches "jdoe". With several matches the first in
                  // dictionary order wins; with none, OperatorFullName stays unset.
                  var matchingUserNames = allUsers.Keys.Where(key => key.StartsWith(assay.OperatorName, StringComparison.CurrentCulture)).ToList();

                  if (matchingUserNames.Count > 0)
                     assay.OperatorFullName = allUsers[matchingUserNames.FirstOrDefault()];
               }

               // Runs for every assay, including imported ones, after the operator name is set.
               GetAssayProfilePluginDetails(allAssayProfiles, assay);
            }
         }

         return assayTos;
      }

      /// <summary>
      /// Gets the assay profile plugin details.
      /// </summary>
      /// <param name="allAssayProfiles">All assay profiles.</param>
      /// <param name="assay">The assay.</param>
      private static void GetAssayProfilePluginDetails(IList<AssayProfile> allAssayProfiles, AssayTO assay)
      {
         // A profile is matched by both name and version; if none exists, assayProfile is null.
         AssayProfile assayProfile = allAssayProfiles.Where(a => a.Name == assay.Name && a.Version == assay.Version).FirstOrDefault();
         var pluginManager = ServiceLocator.Current.GetInstance<IPluginManager>();
         // A run is marked outdated when it has no profile or no loaded plugin carries the profile's plugin key.
         assay.IsPluginOutdated = assayProfile == null || !pluginManager.AllPlugins.Any(p => p.PluginKey == assayProfile.PluginKey);
         assay.PluginName = assayProfile?.PluginKey.Name;
      }

      private static IList<AssayProfile> GetAllAssayProfiles(ApplicationMode appMode)
      {
         var assayProfileRepository = ServiceLocator.Current.GetInstance<IAssayProfileRepository>();

         IList<AssayProfile> allAssayProfiles = assayProfileRepository.GetAllAssayProfiles(appMode);
         return allAssayProfiles;
      }

      /// <summary>
      /// build a dictionary containing userName as key and a concatenation of firstname and lastname as value
      /// </summary>
      /// <param name="userManagementService">
      /// The user Management Service
      /// </param>
      /// <returns></returns>
      private static Dictionary<string, string> BuildUserDictionary(IUserManagementService userManagementService)
      {
         // Later entries overwrite earlier ones, so a duplicate user name keeps the last user's
         // full name.
         Dictionary<string, string> users = new Dictionary<string, string>();

         foreach (var user in userManagementService.AllUsers)
         {
            // Trim removes the separator when a first or last name is empty, e.g. "" + " " + "Doe"
            // becomes "Doe".
            string fullname = (user.FirstName + " " + user.LastName).Trim();

            users[user.UserName] = fullname;
         }

         return users;
      }

      /// <summary>
      /// builds an AssayAdvancedFilterTO from a AssayFilterTO
      /// </summary>
      /// <param name="guiFilter">The gui filter.</param>
      /// <returns></returns>
      private static AssayAdvancedFilterTO GetDbFilterFromGuiFilter(AssayFilterTO guiFilter)
      {
         AssayAdvancedFilterTO toSearch = new AssayAdvancedFilterTO
         {
            // use date from the actual gui filter to query DB because the filter TO uses always actual DateTime.Today or DateTime.Now as a EndDate
            // independent from the quick date filter-criterias
            StartDate = guiFilter.DateFrom.Value,
            EndDate = guiFilter.DateTo.Value,
         };

         // Only ticked assays are added; with the assay filter on and nothing ticked, FilterAssays
         // is true with an empty name list.
         if (guiFilter.IsFilterAssaysSelected)
         {
            toSearch.FilterAssays = true;

            foreach (var assay in guiFilter.AssayInformation)
            {
               if (assay.IsSelected)
               {
                  toSearch.AssayNames.Add(assay.AssayName);
               }
            }
         }

         toSearch.ReleaseStatuses.AddRange(guiFilter.ReleaseStatuses);

         if (guiFilter.IsSuccessfulAssaysSelected)
         {
            toSearch.FilterExperimentStatus = true;
            toSearch.AssayStatuses.Add(AssayStatus.Successful);
         }

         if (guiFilter.IsFailedAssaysSelected)
         {
            toSearch.FilterExperimentStatus = true;
            toSearch.AssayStatuses.Add(AssayStatus.Failed);
         }

         if (guiFilter.IsPendingAssaysSelected)
         {
            toSearch.FilterExperimentStatus = true;
            toSearch.AssayStatuses.Add(AssayStatus.Pending);
         }

         if (guiFilter.IsImportedAssaysSelected)
         {
            toSearch.FilterExperimentStatus = true;
            toSearch.AssayStatuses.Add(AssayStatus.Imported);
         }

         // Status filtering is switched off only when no status box is ticked; one ticked box is
         // enough to restrict by the collected statuses.
         if (!guiFilter.IsPendingAssaysSelected && !guiFilter.IsSuccessfulAssaysSelected &&
             !guiFilter.IsFailedAssaysSelected && !guiFilter.IsImportedAssaysSelected)
         {
            toSearch.FilterExperimentStatus = false;   
         }

         if (guiFilter.IsSpecificExperimentSelected)
         {
            toSearch.FilterExperiment = true;
            toSearch.ExperimentName = guiFilter.ExperimentName;
         }
         else
         {
            toSearch.FilterExperiment = false;
         }

         if (guiFilter.IsSpecificSampleIdsSelected)
         {
            toSearch.FilterSample = true;
            // Splitting on both CR and LF yields empty pieces between "\r\n"; the length check
            // below drops them, as well as blank lines.
            char[] split = { '\n', '\r' };

            foreach (string sampleId in guiFilter.SampleIds.Split(split))
            {
               // Whitespace-only entries are not empty and are therefore kept as sample ids.
               if (sampleId.Length > 0)
               {
                  toSearch.SampleIds.Add(sampleId);
               }
            }
         }
         else
         {
            toSearch.FilterSample = false;
         }

         if (guiFilter.IsSpecificOperatorSelected)
         {
            toSearch.FilterOperator = true;
            toSearch.OperatorName = guiFilter.OperatorID;
         }
         else
         {
            toSearch.FilterOperator = false;
         }

         if (guiFilter.IsSpecificCyclerSelected)
         {
            toSearch.FilterInstrumentSerialNumber = true;
            toSearch.InstrumentSerialNumber = guiFilter.CyclerSerialNumber;
         }
         else
         {
            toSearch.FilterInstrumentSerialNumber = false;
         }

         return toSearch;
      }
   }
}
