namespace Ident.ResultExplorer.Exceptions
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Raised when the assays could not be retrieved.
    /// </summary>
    public class AssayRetrievalException : RalsatraException
    {
        public AssayRetrievalException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
