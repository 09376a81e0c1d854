// Stand-in for the application framework's persistence exceptions (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Reading or writing the data store failed.
    /// </summary>
    public class PersistenceException : RalsatraException
    {
        public PersistenceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// An object was changed or deleted by someone else since it was read.
    /// </summary>
    public class OptimisticLockException : PersistenceException
    {
        public OptimisticLockException()
            : base(new FixedValueRalsatraMessage("The data was changed or deleted by another user."), null)
        {
        }
    }
}
