// Stand-in for the application framework's exception helpers (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Exceptions
{
    using System;
    using System.Linq;

    public static class ExceptionExtensions
    {
        /// <summary>
        /// Tells whether <paramref name="exception"/> or one of its inner exceptions (also those of
        /// an <see cref="AggregateException"/>) is a <typeparamref name="T"/>.
        /// </summary>
        public static bool IsOrContainsExceptionOfType<T>(this Exception exception) where T : Exception
        {
            if (exception == null)
            {
                return false;
            }

            if (exception is T)
            {
                return true;
            }

            return exception is AggregateException aggregate
                ? aggregate.InnerExceptions.Any(e => e.IsOrContainsExceptionOfType<T>())
                : exception.InnerException.IsOrContainsExceptionOfType<T>();
        }
    }
}
