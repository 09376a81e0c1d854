using System;
using System.Globalization;
using System.Windows.Data;

namespace Ident.ResultExplorer.Converter
{
    /// <summary>
    /// Shows a filter date, a UTC instant, as its local day in a date picker, and turns a picked
    /// local day back into a UTC instant: the day's midnight, or with the parameter "EndOfDay" the
    /// day's last second, the way ResultExplorerViewModelBase sets the filter's default dates.
    /// </summary>
    [ValueConversion(sourceType: typeof(DateTime), targetType: typeof(DateTime))]
    public class UtcInstantToLocalDayConverter : IValueConverter
    {
        /// <summary>
        /// Null, or no date, shows an empty picker.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime instant))
            {
                return null;
            }

            return instant.ToLocalTime().Date;
        }

        /// <summary>
        /// The picked day is taken as a local day whatever its kind, so ToUniversalTime shifts it
        /// by the local offset. A cleared picker gives null, which the filter's validation reports.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime day))
            {
                return null;
            }

            DateTime localDay = DateTime.SpecifyKind(day.Date, DateTimeKind.Local);

            if ("EndOfDay".Equals(parameter))
            {
                localDay += new TimeSpan(23, 59, 59);
            }

            return localDay.ToUniversalTime();
        }
    }
}
