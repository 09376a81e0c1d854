/*
 * Looks up, for an assay transfer object, the experiment that holds it and the assay profile that
 * assay refers to. Each repository read runs inside its own short unit of work and transaction.
 * GetAssay matches the transfer object to an assay of an already loaded experiment by Id. Callers
 * get the experiment first with GetExperimentOfAssayTO and pass it on to the profile lookup or the
 * match check. The repositories and the unit-of-work factory come in through the constructor and
 * are shared by every call.
 */
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.Experiments;
using Ident.ObjectModel.Profiles.Assay;
using Ident.ResultExplorer.Exceptions;
using Microsoft.Practices.Composite.Events;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

namespace Ident.ResultExplorer.Services
{
    /// <summary>
    /// The controller for handling assays within the result explorer 
    /// </summary>
    public class ApprovalController : ServiceBase, IApprovalController
    {
        #region fields

        /// <summary>
        /// Each read creates and disposes its own unit of work from this factory, so no unit of
        /// work outlives a method call.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        private readonly IExperimentRepository experimentRepository;

        private IAssayProfileRepository assayProfileRepository;

        private IUnityContainer container;

        #endregion


        #region public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ApprovalController"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        /// <param name="assayProfileRepository">The assay profile repository.</param>
        /// <param name="experimentRepository">The experiment repository.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="container">The unity container.</param>
        public ApprovalController(IEventAggregator eventAggregator,
            IUnitOfWorkFactory unitOfWorkFactory,
            IAssayProfileRepository assayProfileRepository,
            IExperimentRepository experimentRepository,            
            IRalsatraLoggerFacade logger,
            IUnityContainer container)
            : base(eventAggregator, logger)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.assayProfileRepository = assayProfileRepository;
            this.experimentRepository = experimentRepository;
            this.container = container;
        }

        /// <summary>
        /// Opens a fresh unit of work and transaction for this single read and returns what the
        /// repository finds for the transfer object. Both are disposed when the method returns or
        /// throws.
        /// </summary>
        public Experiment GetExperimentOfAssayTO(AssayTO assayTO)
        {
            using (var unitOfWork = unitOfWorkFactory.Create())
            {
                using (unitOfWork.StartTransaction())
                {
                    return experimentRepository.GetByAssay(assayTO);
                }
            }
        }
        public AssayProfile GetAssayProfileOfAssayTO(AssayTO assayTO, Experiment experiment)
        {
         
            // The assay is resolved in memory from the given experiment before any unit of work
            // exists, so only the profile read touches the repository. The experiment must contain
            // an assay whose Id equals assayTO.Id, and DoesAssayProfileMatchExperiment reports
            // whether it does.
            var assayProfileKey = GetAssay(assayTO, experiment).AssayProfileKey;
            using (var unitOfWork = unitOfWorkFactory.Create())
            {
                using (unitOfWork.StartTransaction())
                {
                    return assayProfileRepository.GetByNameVersionAndModePrefetched(assayProfileKey);
                }
            }
        }

        public bool DoesAssayProfileMatchExperiment(AssayTO assayTO, Experiment experiment)
        {
            // True exactly when GetAssay finds an assay with the transfer object's Id in the
            // experiment. No profile is loaded for this check.
            if (GetAssay(assayTO, experiment) == null)
                return false;

            return true;
        }

        private Assay GetAssay(AssayTO assayTO, Experiment experiment)
        {
            // Null entries are skipped, and an empty list or no match yields null. If several
            // assays share the Id, the first in list order wins.
            return experiment.Assays.FirstOrDefault(a => a != null && a.Id == assayTO.Id);
        }

        public void Save(AssayTO assayTO) { }

        #endregion
    }
}
