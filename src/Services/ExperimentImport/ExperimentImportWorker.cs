/*
 * Imports one experiment on a worker thread: DoWork deserializes an Experiment from the given
 * path, and SaveImportedExperiment checks that each assay's profile exists, picks a free name and
 * stores the experiment with an audit entry. Success and every failure end in an
 * ExperimentImportCompletedEvent that carries the handle, the path and a success flag. On a name
 * clash, SaveImportedExperiment calls itself with a numbered name, so counter,
 * importExperimentName and isAssayStructurePresent carry state between those calls. Before the
 * final save, ChangeExperimentDetails resets assay status, appends a marker to user names and
 * converts dates to UTC by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ident.Infrastructure.Constants;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.AuditTrail;
using Ident.ObjectModel.Experiments;
using static Ident.ResultExplorer.Resources.ErrorMessages;
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.ResultExplorer.Services.ExperimentImport
{
    public class ExperimentImportWorker : WorkerThreadBase<Events.ExperimentImport.ExperimentImportCompletedEvent, Events.ExperimentImport.ExperimentImportCompletedArgs, AsyncServiceProgressEvent<AsyncServiceProgressArgs>, AsyncServiceProgressArgs>
    {
        #region Fields

        private readonly IUnityContainer myContainer;
        private readonly ISessionController sessionController;
        private IIdentAuditTrailLogger auditTrailLogger;

        private string sourcePath;
        private string importExperimentName;
        /// <summary>
        /// Suffix for the next retry name: it starts at 1, grows by one per clash and is not reset
        /// by DoWork.
        /// </summary>
        private int counter;
        /// <summary>
        /// True until the profile check has passed once, so retries after a name clash skip the
        /// check.
        /// </summary>
        private bool isAssayStructurePresent;
        /// <summary>
        /// Count of assays whose profile lookup returned null; any value above zero fails the
        /// import.
        /// </summary>
        private int numberOfAssaysMissing;

        private IAssayProfileRepository assayProfileRepository;
        private IExperimentRepositoryProxy experimentRepository;

        /// <summary>
        /// Messages for the composite error sent when profiles are missing; the list is cleared at
        /// the start of DoWork and of each save attempt.
        /// </summary>
        private IList<RalsatraMessageBase> messageList;

        #endregion

        #region Constructor

        public ExperimentImportWorker(string name, ServiceHandle handle, IEventAggregator eventAggregator, IDispatcher dispatcher, IRalsatraLoggerFacade logger, IUnityContainer container, ISessionController sessionController)
            : base(name, handle, eventAggregator, dispatcher, logger)
        {
            this.counter = 1;
            this.isAssayStructurePresent = true;
            this.messageList = new List<RalsatraMessageBase>();

            this.myContainer = container;
            this.sessionController = sessionController;
            // Resolved once per worker and reused by every recursive save attempt.
            this.assayProfileRepository = container.Resolve<IAssayProfileRepository>();
            this.experimentRepository = container.Resolve<IExperimentRepositoryProxy>();
        }

        #endregion

        #region Methods

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "All occuring exceptions would be handled the same way.")]
        public override void DoWork(object data)
        {
            // Anything that is not a string ends the run with a failure event instead of an
            // exception.
            string source = data as string;
            if (source == null)
            {
                SendCompletedEvent(this.CreateExceptionArguments(new ArgumentNullException(Resources.ThreadNames.ExperimentImportService_WorkerThread_Name)));
                return;
            }

            this.sourcePath = source;
            this.messageList.Clear();
            var serializationService = myContainer.Resolve<IXmlSerializationService>();
            try
            {
                // Any exception from deserializing or saving, including failed repository or audit
                // calls, is caught below and turned into a failure completion event.
                var experiment = serializationService.Deserialize<Experiment>(sourcePath, false, false);
                // The name as read from the file, kept so that each numbered retry is built from
                // it and suffixes do not stack.
                importExperimentName = experiment.Name;
                SaveImportedExperiment(experiment);
            }
            catch (Exception ex)
            {
                SendCompletedEvent(CreateExceptionArguments(ex));
            }
        }

        /// <summary>
        /// Walks an object graph by reflection and rewrites each DateTime property, and each
        /// DateTime? property that has a value, with ToUniversalTime. That call treats Local and
        /// Unspecified kinds as local time and leaves Utc values unchanged; a null object is
        /// ignored.
        /// </summary>
        private void SetDatetimeToUTC(object obj)
        {
            if (obj != null)
            {
                foreach (PropertyInfo propertyInfo in obj.GetType().GetProperties())
                {
                    if (propertyInfo.PropertyType == typeof(DateTime))
                    {
                        var dateValue = ((DateTime)propertyInfo.GetValue(obj, null)).ToUniversalTime();
                        propertyInfo.SetValue(obj, dateValue, null);
                    }
                    else if (propertyInfo.PropertyType == typeof(DateTime?))
                    {
                        var dateValue = (DateTime?)propertyInfo.GetValue(obj, null);
                        if (dateValue.HasValue)
                        {
                            dateValue = new DateTime?(dateValue.Value.ToUniversalTime());
                            propertyInfo.SetValue(obj, dateValue, null);
                        }
                    }
                    else if (propertyInfo.PropertyType.IsInterface)
                    {
                        // Only properties declared as generic IList`1 or IEnumerable`1 are
                        // descended into, and only when the stored value also implements
                        // non-generic IList; dates inside other interface-typed properties are
                        // left as they are.
                        if ((propertyInfo.PropertyType.Name == "IList`1" || propertyInfo.PropertyType.Name == "IEnumerable`1") && propertyInfo.PropertyType.IsGenericType)
                        {
                            IList genericList = propertyInfo.GetValue(obj, null) as IList;
                            if (genericList != null)
                            {
                                for (int i = 0; i < genericList.Count; i++)
                                {
                                    SetDatetimeToUTC(genericList[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Strings are not descended into, whether as the current object or as a
                        // property value; other property values, such as nested model objects, are
                        // processed recursively.
                        if (!(obj.GetType() == typeof(string) || propertyInfo.PropertyType == typeof(string)))
                        {
                            SetDatetimeToUTC(propertyInfo.GetValue(obj, null));
                        }
                    }
                }
            }
        }

        protected override Events.ExperimentImport.ExperimentImportCompletedArgs CreateExceptionArguments(Exception ex)
        {
            // The message key gets the source path and the exception text; the success flag is
            // false and the experiment name is empty.
            return new Events.ExperimentImport.ExperimentImportCompletedArgs(new RalsatraException(new RalsatraMessage(MessageKeys.ExperimentImportService_ImportFailed_ExceptionOccured, this.sourcePath, ex.Message), ex), this.ShouldStop(), this.Handle, false, this.sourcePath, string.Empty);
        }

        /// <summary>
        /// Saves under the first free name: with counter at 1, a clash on Run tries Run +
        /// Underscore + 1, then Run + Underscore + 2 if that is taken too.
        /// </summary>
        private void SaveImportedExperiment(Experiment experiment)
        {
            using (IUnitOfWork unitOfWork = myContainer.Resolve<IUnitOfWorkFactory>().Create())
            {

                // The lookup ignores case, so an existing experiment named RUN also blocks an
                // import named Run.
                var exists = experimentRepository.GetByNameIgnoreCase(experiment.Name);

                List<string> missingAssayInfo = new List<string>();
                string finalMissingAssayInfo = String.Empty;
                this.messageList.Clear();

                // Checked only on the first pass; a retry after a name clash arrives here with the
                // flag already false.
                if (this.isAssayStructurePresent)
                {
                    foreach (Assay assay in experiment.Assays)
                    {

                        var profile = assayProfileRepository
                         .GetByNameVersionAndMode(assay.AssayProfileKey);
                        if (profile == null)
                        {
                            numberOfAssaysMissing++;
                            // Name and version go in as separate entries and are rejoined with the
                            // Colon separator after each miss, so missing profiles A version 1 and
                            // B version 2 give A, 1, B, 2 joined by that separator.
                            missingAssayInfo.Add(assay.AssayProfileKey.AssayProfileName);
                            missingAssayInfo.Add(assay.AssayProfileKey.AssayProfileVersion.ToString());
                            finalMissingAssayInfo = string.Join(Internationalization.Format.Colon, missingAssayInfo);
                        }
                    }

                    if (numberOfAssaysMissing > 0)
                    {
                        this.messageList.Add(new RalsatraMessage(MessageKeys.ExperimentImportService_ImportFailed_AssayProfileNotInDatabase, finalMissingAssayInfo));

                        CompositeRalsatraMessage exception = new CompositeRalsatraMessage(this.messageList);

                        // Nothing is saved; unlike exception failures, this failure event carries
                        // the experiment name.
                        SendCompletedEvent(new Events.ExperimentImport.ExperimentImportCompletedArgs(new RalsatraException(exception), this.ShouldStop(), this.Handle, false, sourcePath, experiment.Name));
                        return;
                    }
                    else
                    {
                        this.isAssayStructurePresent = false;
                    }
                }

                if (exists == null)
                {
                    // Details change only on the attempt that actually saves, so dates are
                    // converted and markers appended once.
                    ChangeExperimentDetails(experiment);
                    SaveExperiment(experiment, new RalsatraMessage(Resources.LogMessages.MessageKeys.ExperimentImported_adt, this.sessionController.CurrentSession.CurrentUser.UserName, experiment.Name));
                    SendCompletedEvent(new Events.ExperimentImport.ExperimentImportCompletedArgs(null, this.ShouldStop(), this.Handle, true, this.sourcePath, experiment.Name));
                }
                else
                {
                    // Rebuilding from the original name means the second retry gets suffix 2
                    // rather than a suffix added to the first suffix.
                    experiment.Name = importExperimentName;
                    experiment.Name = experiment.Name + Internationalization.Format.Underscore + counter;
                    this.counter++;
                    // The recursion ends when the lookup finds no experiment with the new name.
                    SaveImportedExperiment(experiment);
                }
            }
        }

        /// <summary>
        /// Prepares an imported experiment for this database: every assay is set to require
        /// validation review, each non-empty user-name field gets the AtSymbol appended,
        /// DatabaseName and ApplicationId are cleared, and then the dates are converted.
        /// </summary>
        private void ChangeExperimentDetails(Experiment experiment)
        {
            foreach (var assay in experiment.Assays)
            {
                assay.AnalysisResult.AssayStatus = Ident.ObjectModel.DataTypes.AssayStatus.ASSAY_STATUS_VALIDATION_REQUIRED_REVIEW;
            }

            if (!String.IsNullOrEmpty(experiment.RunResult.UserStartingRun))
            {
                experiment.RunResult.UserStartingRun = experiment.RunResult.UserStartingRun + Internationalization.Format.AtSymbol;

            }
            if (!String.IsNullOrEmpty(experiment.RunRelease.UserId))
            {
                experiment.RunRelease.UserId = experiment.RunRelease.UserId + Internationalization.Format.AtSymbol;
            }
            if (!String.IsNullOrEmpty(experiment.WorklistLastModifiedBy))
            {
                experiment.WorklistLastModifiedBy = experiment.WorklistLastModifiedBy + Internationalization.Format.AtSymbol;
            }
            if (!String.IsNullOrEmpty(experiment.OperatorName))
            {
                experiment.OperatorName = experiment.OperatorName + Internationalization.Format.AtSymbol;
            }
            if (!String.IsNullOrEmpty(experiment.WorklistCreatorName))
            {
                experiment.WorklistCreatorName = experiment.WorklistCreatorName + Internationalization.Format.AtSymbol;
            }

            experiment.DatabaseName = null;
            experiment.ApplicationId = Guid.Empty;

            // Runs last, over the whole graph including assays and their results, so that all
            // DateTime values the walk reaches are converted.
            SetDatetimeToUTC(experiment);
        }

        /// <summary>
        /// Saves and audits inside one transaction with the commit as the last step, so if
        /// SaveOrUpdate or the audit log throws, the commit is skipped and the exception reaches
        /// DoWork.
        /// </summary>
        private void SaveExperiment(Experiment experiment, RalsatraMessage auditTrailMessage)
        {
            using (IUnitOfWork unitOfWork = myContainer.Resolve<IUnitOfWorkFactory>().Create())
            using (IGenericTransaction transaction = unitOfWork.StartTransaction())
            {
                experimentRepository.SaveOrUpdate(experiment);

                AuditTrail.Log(AuditTrailContext.AnalysisResult, auditTrailMessage, experiment);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Resolved on first use and then cached in the field.
        /// </summary>
        private IIdentAuditTrailLogger AuditTrail => this.auditTrailLogger ?? (this.auditTrailLogger = this.myContainer.Resolve<IIdentAuditTrailLogger>());

        #endregion
    }
}
