namespace Ident.Infrastructure.Exceptions
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// An XML file could not be read or written by the XML serialization service.
    /// </summary>
    public class XmlSerializationServiceException : RalsatraException
    {
        public XmlSerializationServiceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
