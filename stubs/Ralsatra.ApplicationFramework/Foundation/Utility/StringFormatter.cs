// Stand-in for the application framework's string formatting helper (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Utility
{
    using System;

    public static class StringFormatter
    {
        public static string Format(IFormatProvider provider, string format, params object[] args)
        {
            return string.Format(provider, format, args);
        }
    }
}
