// Stand-in for the application framework's exception base (outside code that cannot be had): an exception carrying a translatable message.
namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// An exception whose message is a <see cref="RalsatraMessageBase"/>, translated when read.
    /// </summary>
    public class RalsatraException : Exception
    {
        public RalsatraException(RalsatraMessageBase message)
            : this(message, null)
        {
        }

        public RalsatraException(RalsatraMessageBase message, Exception innerException)
            : base(null, innerException)
        {
            this.MessageWrapper = message;
        }

        /// <summary>
        /// Gets the message for the user.
        /// </summary>
        public RalsatraMessageBase MessageWrapper { get; }

        public override string Message => this.MessageWrapper.ToStringUI();
    }
}
