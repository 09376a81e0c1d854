// Stand-in for the application framework's asynchronous service event arguments (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.AsyncServices
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// The end of an asynchronous call: its handle, and the error or cancellation, if any.
    /// </summary>
    public class AsyncServiceCompletedArgs : EventArgs
    {
        public AsyncServiceCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle)
        {
            this.Error = error;
            this.Canceled = canceled;
            this.Handle = handle;
        }

        /// <summary>
        /// Gets the error that ended the call, or null.
        /// </summary>
        public RalsatraException Error { get; }

        public bool Canceled { get; }

        public ServiceHandle Handle { get; }

        /// <summary>
        /// Throws when the call has no result to read: the error (as inner exception of a new
        /// exception with the same message), or an <see cref="OperationCanceledException"/>.
        /// </summary>
        protected void RaiseExceptionIfNecessary()
        {
            if (this.Error != null)
            {
                throw new RalsatraException(this.Error.MessageWrapper, this.Error);
            }

            if (this.Canceled)
            {
                throw new OperationCanceledException();
            }
        }
    }

    /// <summary>
    /// The progress of an asynchronous call in percent.
    /// </summary>
    public class AsyncServiceProgressArgs : EventArgs
    {
        public AsyncServiceProgressArgs(int progressPercentage, ServiceHandle handle)
        {
        }
    }
}
