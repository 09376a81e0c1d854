using System.Collections.Generic;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.TransferObjects;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Ident.ResultExplorer.Events
{
    /// <summary>
    /// Gets published whenever one assay or a collection of assays shall be displayed
    /// </summary>
    public class AssayViewRequestedEvent : EventAggregatorEventBase<AssayViewRequestedEventArguments>
    {
    }

    /// <summary>
    /// EventArgument
    /// </summary>
    public class AssayViewRequestedEventArguments
    {
        /// <summary>
        /// Creates a new instance of <see cref="AssayViewRequestedEventArguments"/>
        /// </summary>
        /// <param name="assayList">List of assays to be displayed.</param>
        /// <param name="wasRestricted">
        /// TRUE, if the assayview is result of a <see cref="AssayFilterTO"/> execution which had a limitation for 
        /// the amount of assays returned. It allows for the <see cref="AssayCollectionViewModel"/> to gather additional
        /// information from the database to provide informational messages such as the amount of identaions which match the
        /// selection criteria but are not included in the list due to limitations.
        /// </param>
        /// <param name="environment">Environment</param>
        public AssayViewRequestedEventArguments(IEnumerable<AssayTO> assayList, bool wasRestricted, Environmental environment)
        {
            // The sequence is kept as passed and is not copied or materialized. A lazy query will
            // be enumerated again by every subscriber that reads it, and an empty sequence is
            // passed on unchanged.
            AssayList = assayList;
            Environment = environment;
            // True only when the filter capped the number of returned assays. Receivers use it to
            // decide whether to look up how many matches were left out.
            WasRestricted = wasRestricted;
        }

        /// <summary>
        /// Collection of assays
        /// </summary>
        public IEnumerable<AssayTO> AssayList { get; private set; }
        /// <summary>
        /// Environment
        /// </summary>
        public Environmental Environment { get; private set; }
        /// <summary>
        /// See parameter of constructor
        /// </summary>
        public bool WasRestricted { get; private set; }
    }
}
