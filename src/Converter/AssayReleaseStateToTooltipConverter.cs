/*
 * Produces the tooltip text for an assay, using the same order of checks as the release state icon
 * converter: locked, then imported, then analysis pending, then release status. The locked text is
 * a localized message filled with the lock owner's user name. The pending and release cases turn
 * enum values into display text through EnumTranslator. Conversion is one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using static Ident.ResultExplorer.Resources.Labels;
using Ident.ResultExplorer.Resources;
using MessageKeys = Ident.ResultExplorer.Resources.Messages.MessageKeys;
using static Ident.ResultExplorer.Resources.Messages;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Converter
{
    /// <summary>
    /// This class implements the binding of AssayReleaseState to the assay tooltip text
    /// </summary>
    [ValueConversion(sourceType: typeof(AssayReleaseStatus), targetType: typeof(string))]
    public class AssayReleaseStateToTooltipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is null or not an assay object yields no tooltip.
            AssayTO assay = value as AssayTO;

            if (assay == null)
            {
                return null;
            }

            if (assay.IsLocked)
            {
                // The lock owner's user name is passed as the message argument, so the tooltip
                // names who holds the lock.
                return new RalsatraMessage(MessageKeys.AssayFilter_AssayLocked, assay.LockOwnerUserName).ToStringUI();
            }

            if (assay.Status == AssayStatus.Imported)
            {
                return Labels.AssayFilter_cbImportedAssays;
            }

            // For an assay with a pending analysis, the tooltip shows its translated failed flag,
            // not the status itself.
            if (assay.Status == AssayStatus.AnalysisPending)
            {
                return new EnumTranslator<AssayFailedFlag>().Translate(assay.FailedFlag).Translation.ToStringUI();
            }
            // All remaining assays fall through to their translated release status. This includes
            // Unknown and LocalOnly, which get text here even though the icon converter gives them
            // no icon.
            EnumTranslator<AssayReleaseStatus> releaseStatusTranslator = new EnumTranslator<AssayReleaseStatus>();
            return releaseStatusTranslator.Translate(assay.ReleaseStatus).Translation.ToStringUI();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back always throws, because the binding is one-way.
            throw new NotImplementedException();
        }
    }
}
