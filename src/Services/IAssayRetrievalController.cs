using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.TransferObjects;
using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.ResultExplorer.Services
{
    /// <summary>
    ///     Defines the methods an assay retrieval controller should implement.
    /// </summary>
    public interface IAssayRetrievalController
    {
        /// <summary>
        ///     Retrieves the unreleased assay from the database (searching for any assay with status lower than completed)
        /// </summary>
        /// <param name="appMode"> 
        ///     The app mode in which the assays should be retrieved for.
        /// </param>
        /// <param name="wasRestricted">
        ///     True, if the user was only able to see as part of his restrictions, otherwise false.
        /// </param>        
        /// <returns>
        ///     The list of completed assayTO's or an empty list, if no assay can be found.
        ///     Never returnes null.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "QX: The usage of out parameters is by design.")]
        IList<AssayTO> RetrieveUnreleasedAssays(ApplicationMode appMode, out bool wasRestricted);

        /// <summary>
        ///      Retrieves the completed unreleased assays asynchronously from the database.
        /// </summary>
        /// <param name="handle">
        ///      The handle.
        /// </param>
        /// <param name="appMode">
        ///      The applicaion mode
        /// </param>
        /// <param name="informIfNoMatchesFound">
        ///      Value indicating if the user should be informed via message or not.
        /// </param>
        void RetrieveUnreleasedAssaysAsync(ServiceHandle handle, ApplicationMode appMode, bool informIfNoMatchesFound = true);

        /// <summary>
        ///     Retrieves the released assays asynchonously from the database (whereby the experimental unit mode either has to be fast or allowed experiments)
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        /// <param name="appMode">
        ///     The current application mode, if the user is excluded because of assay restrictions.
        /// </param>
        void RetrieveReleasedAssaysAsync(ServiceHandle handle, ApplicationMode appMode);

        /// <summary>
        ///     Retrieves the released assays from the database (whereby the experimental unit mode either has to be fast or allowed experiments)
        /// </summary>
        /// <param name="appMode"> 
        ///     The app mode in which the assays should be retrieved for.
        /// </param>
        /// <param name="wasRestricted">
        ///     True, if the user was only able to see as part of his restrictions, otherwise false.
        /// </param>
        /// <returns>
        ///     The list of released assayTO's or an empty list, if no assay can be found.
        ///     Never returnes null.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "QX: The usage of out parameters is by design.")]
        IList<AssayTO> RetrieveReleasedAssays(ApplicationMode appMode, out bool wasRestricted);

        /// <summary>
        ///     Cancel the asynchronous retrieve and execute update work.
        /// </summary>
        /// <param name="handle">
        ///     The handle.
        /// </param>
        void CancelRetrieve(ServiceHandle handle);

        /// <summary>
        ///     Sets the assay filter options.
        /// </summary>
        /// <param name="assayFilter">
        ///     The assay filter.
        /// </param>
        /// <param name="environment">
        ///     The environment from which the filter options should be loaded.
        /// </param>
        void SetAssayFilterOptions(AssayFilterTO assayFilter, Environmental environment);

        /// <summary>
        ///     Gets the assay filter options.
        /// </summary>
        /// <returns>
        ///     The content of the assay filter options. 
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "QX: Method call too complex to be a property")]
        AssayFilterTO GetAssayFilterOptions();
    }
}
