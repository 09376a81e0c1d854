using Ident.ObjectModel.Experiments;
using Ident.ObjectModel.Profiles.Assay;
using Ident.Infrastructure.TransferObjects;

namespace Ident.ResultExplorer.Services
{
    /// <summary>
    ///     Defines the method an approval controller should implement.
    /// </summary>
    public interface IApprovalController
    {
        /// <summary>
        ///     Gets the experiment of an assay TO.
        /// </summary>
        /// <param name="assayTO">
        ///     The assay TO.
        /// </param>
        /// <returns>
        ///     The experiment related to the assay.
        /// </returns>
        Experiment GetExperimentOfAssayTO(AssayTO assayTO);

        /// <summary>
        ///     Gets the assay profile of an assay TO.
        /// </summary>
        /// <param name="assayTO">
        ///     The assay TO.
        /// </param>
        /// <param name="experiment">
        ///     The experiment of the relevant assay.
        /// </param>
        /// <returns>
        ///     The assay profile of the relevant assay.
        /// </returns>
        AssayProfile GetAssayProfileOfAssayTO(AssayTO assayTO, Experiment experiment);

        /// <summary>
        ///     Determines whether the related assay profile matches the experiment.
        /// </summary>
        /// <param name="assayTO">
        ///     The assay TO.
        /// </param>
        /// <param name="experiment">
        ///     The experiment related to the assay.
        /// </param>
        /// <returns>
        ///     True, if the profile matches, otherwise false.
        /// </returns>
        bool DoesAssayProfileMatchExperiment(AssayTO assayTO, Experiment experiment);

        /// <summary>
        ///     Saves the contents of an assay.
        /// </summary>
        /// <param name="assayTO">
        ///     The assay TO.
        /// </param>
        void Save(AssayTO assayTO);
    }
}
