/*
 * Builds absolute pack URIs for the PNG images under Controls/Icons/Images in the
 * Ident.Infrastructure assembly. Each property creates a new Uri on every read, built from the
 * image's base name.
 */
namespace Ident.Controls.Icons
{
    using System;

    /// <summary>
    /// The pack URIs of the icons the application's lists show (images of this assembly).
    /// </summary>
    public static class IdentControlIcons
    {
        public static Uri LockedIcon => Icon("Locked");

        public static Uri ImportedIcon => Icon("Imported");

        public static Uri AnalysisPendingIconUri => Icon("AnalysisPending");

        public static Uri ConfigurationValidGridIconUri => Icon("ConfigurationValidGrid");

        public static Uri PartialIcon => Icon("Partial");

        public static Uri FailedIcon => Icon("Failed");

        public static Uri UnclearIconQuestionUri => Icon("UnclearQuestion");

        /// <summary>
        /// The name is joined into the path as given and ".png" is appended, so "Locked" gives
        /// .../Controls/Icons/Images/Locked.png.
        /// </summary>
        private static Uri Icon(string name) => new Uri("pack://application:,,,/Ident.Infrastructure;component/Controls/Icons/Images/" + name + ".png", UriKind.Absolute);
    }
}
