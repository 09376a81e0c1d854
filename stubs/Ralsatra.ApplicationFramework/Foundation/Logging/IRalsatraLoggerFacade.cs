// Stand-in for the application framework's logging facade (outside code that cannot be had): the contract and its levels, categories and destinations.
namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Writes log entries.
    /// </summary>
    public interface IRalsatraLoggerFacade
    {
        void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message);

        /// <summary>
        /// Logs an exception with its details at level Error.
        /// </summary>
        void Log(RalsatraLogCategory category, Exception exception);
    }

    public enum RalsatraLogLevel
    {
        Info,
        Warning,
        Error,
    }

    public enum RalsatraLogCategory
    {
        General,
        Event,
        Workflow,
        Warning,
        Error,
    }

    /// <summary>
    /// The log files: the main log takes every entry, the error log the entries of level Error,
    /// the protocol log is the instrument's (hardware) log.
    /// </summary>
    public enum RalsatraLogDestination
    {
        Main,
        ErrorLog,
        ProtocolLog,
    }
}
