/*
 * Maps an assay status value to an icon, where only Failed gets one and every other listed status
 * returns null, so nothing is shown. The value is unboxed directly, so a null or non-AssayStatus
 * value throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Ident.Controls.Icons;
using Ident.ObjectModel.DataTypes;

namespace Ident.ResultExplorer.Converter
{
    /// <summary>
    /// This class implements the binding of AssayStatus to the image
    /// </summary>
    [ValueConversion(sourceType: typeof(AssayStatus), targetType: typeof(Uri))]
    public class AssayStatusToIconConverter :IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((AssayStatus)value)
            {
                case AssayStatus.Pending:
                case AssayStatus.Completed:
                case AssayStatus.NoResults:
                    return null;
                case AssayStatus.Failed:
                    return IdentControlIcons.FailedIcon;
                // Analysis-pending and imported assays get no icon here, though the release state
                // icon converter returns icons for both.
                case AssayStatus.AnalysisPending:
                    return null;
                case AssayStatus.Imported:
                    return null;
                // An unlisted status value throws InvalidOperationException.
                default:
                    throw new InvalidOperationException();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back always throws.
            throw new NotImplementedException();
        }
    }
}
