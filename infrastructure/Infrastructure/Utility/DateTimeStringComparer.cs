namespace Ident.Infrastructure.Utility
{
    using System;
    using System.Collections;
    using System.Globalization;

    /// <summary>
    /// Orders date strings (current culture) by the time they name; an empty or unreadable string
    /// comes first.
    /// </summary>
    public class DateTimeStringComparer : IComparer
    {
        public int Compare(object x, object y) => ToDate(x).CompareTo(ToDate(y));

        private static DateTime ToDate(object value) => DateTime.TryParse(value as string, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
    }
}
