using System;
using Ident.Infrastructure.Environments;
using Ralsatra.ApplicationFramework.Foundation.Events;
using Ident.ResultExplorer.TransferObjects;

namespace Ident.ResultExplorer.Events
{

    /// <summary>
    /// Gets published whenever an <see cref="AssayFilterTO"/> is updated.
    /// </summary>
    public class AssayFilterUpdatedEventArguments
    {
        /// <summary>
        /// Creates a new instance of <see cref="AssayFilterUpdatedEventArguments"/>
        /// </summary>
        /// <param name="filterTO">Filter transfer object</param>
        /// <param name="environment">Environment</param>
        public AssayFilterUpdatedEventArguments(AssayFilterTO filterTO, Environmental environment) :
            this(filterTO, environment, true)
        {

        }

        /// <summary>
        /// Creates a new instance of <see cref="AssayFilterUpdatedEventArguments"/>
        /// </summary>
        /// <param name="filterTO">Filter transfer object</param>
        /// <param name="environment">Environment</param>
        /// <param name="informIfNoMatchesFound">If TRUE, informational message shall be displayed if no matches found on execution of the filter</param>
        public AssayFilterUpdatedEventArguments(AssayFilterTO filterTO, Environmental environment, bool informIfNoMatchesFound)
        {
            // Stored as given with no null check, so a subscriber may receive a null filter or
            // environment. The two-argument constructor passes true, which makes the no-match
            // message the default behaviour.
            FilterTO = filterTO;
            // The environment travels with the filter so that subscribers can act only on filters
            // meant for their own environment.
            Environment = environment;
            // False suppresses the informational message when the filter finds no matches. This
            // suits callers that re-run a filter silently.
            InformIfNoMatchesFound = informIfNoMatchesFound;
        }

        /// <summary>
        /// The transfer object holding all values for the <see cref="AssayFilterTO"/>
        /// </summary>
        public AssayFilterTO FilterTO { get; private set; }

        /// <summary>
        /// The environment
        /// </summary>
        public Environmental Environment { get; private set; }

        /// <summary>
        /// If TRUE, informational message shall be displayed if no matches found on execution of the filter.
        /// Default: TRUE
        /// </summary>
        public bool InformIfNoMatchesFound { get; private set; }

    }
}
