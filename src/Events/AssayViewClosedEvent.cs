using System;
using Ident.Infrastructure.Environments;
using Ralsatra.ApplicationFramework.Foundation.Events;

namespace Ident.ResultExplorer.Events
{
    /// <summary>
    /// Gets published whenever an assay view closed (e.g. tab - closed pressed by user)
    /// </summary>
    public class AssayViewClosedEvent : EventAggregatorEventBase<AssayViewClosedEventArguments>
    {
    }

    /// <summary>
    /// Event Argument
    /// </summary>
    public class AssayViewClosedEventArguments
    {
        /// <summary>
        /// Creates a new instance of the interface
        /// </summary>
        public AssayViewClosedEventArguments(Environmental environment)
        {
            // This is the only payload. Subscribers can tell which view closed only by the
            // environment, so it must match the one used when the view was requested.
            Environment = environment;
        }

        /// <summary>
        /// Environment
        /// </summary>
        public Environmental Environment { get; private set; }

    }
}
