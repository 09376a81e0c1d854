/*
 * Maps an assay transfer object to the icon shown for it in a one-way binding. Checks run in a
 * fixed order, lock, then imported, then analysis pending, then release status, and the first
 * match wins. So a locked assay always shows the lock icon, whatever its status or release state.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Ident.Infrastructure.TransferObjects;
using Ident.Controls.Icons;
using Ident.ObjectModel.DataTypes;

namespace Ident.ResultExplorer.Converter
{
    /// <summary>
    /// This class implements the binding of AssayReleaseState to the assay icon image
    /// </summary>
    [ValueConversion(sourceType: typeof(AssayReleaseStatus), targetType: typeof(Uri))]
    public class AssayReleaseStateToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding supplies the whole assay object, not a bare release status, so any other
            // type or a null value yields null and no icon.
            AssayTO assay = value as AssayTO;

            if (assay == null)
            {
                return null;
            }

            // This runs first so that the lock icon wins over every status and release icon below.
            if (assay.IsLocked)
            {
                return IdentControlIcons.LockedIcon;
            }

            if (assay.Status == AssayStatus.Imported)
            {
                return IdentControlIcons.ImportedIcon;
            }

            if (assay.Status == AssayStatus.AnalysisPending)
            {
                return IdentControlIcons.AnalysisPendingIconUri;
            }

            switch (assay.ReleaseStatus)
            {
                // Unknown and local-only assays show no icon.
                case AssayReleaseStatus.Unknown:
                case AssayReleaseStatus.LocalOnly:
                    return null;
                case AssayReleaseStatus.VerifiedBetaOnly:
                    return IdentControlIcons.ConfigurationValidGridIconUri;
                case AssayReleaseStatus.Released:
                    return IdentControlIcons.PartialIcon;
                // Any release status value not listed above throws InvalidOperationException
                // during binding.
                default:
                    throw new InvalidOperationException();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported, and converting back always throws.
            throw new NotImplementedException();
        }
    }
}
