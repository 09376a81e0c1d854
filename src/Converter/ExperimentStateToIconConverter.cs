/*
 * Maps an experiment result status to an icon. Complete shows none, Unclear shows the unclear
 * icon, and Fail and Error share the failed icon.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Ident.Controls.Icons;
using Ident.ObjectModel.DataTypes;

namespace Ident.ResultExplorer.Converter
{   
    /// <summary>
    /// This is the converter to convert a test result state into an appropriate icon for the user interface.
    /// </summary>
    [ValueConversion(sourceType: typeof(ExperimentStatus), targetType: typeof(Uri))]
    public class ExperimentStateToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed directly, so a null or non-ExperimentStatus value throws before
            // any case is reached.
            switch ((ExperimentStatus)value)
            {
                case ExperimentStatus.Complete:
                    return null;
                case ExperimentStatus.Unclear:
                    return IdentControlIcons.UnclearIconQuestionUri;
                case ExperimentStatus.Fail:
                case ExperimentStatus.Error:
                    return IdentControlIcons.FailedIcon;
                // Any status value not listed above throws InvalidOperationException.
                default:
                    throw new InvalidOperationException();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back always throws, because the binding is one-way.
            throw new NotImplementedException();
        }
    }
}
