/*
 * Holds a report's settings as serializable properties: a name, a version, whether the application
 * supplies the profile, eight top-level Show flags and seven section objects, each with its own
 * flags for the items inside that part.
 */
namespace Ident.ObjectModel.Profiles.Report
{
    using System;
    using Ident.ObjectModel.DataTypes;

    /// <summary>
    /// Says which parts a report shows.
    /// </summary>
    [Serializable]
    public class ReportProfile
    {
        public string Name { get; set; }

        public RalsatraVersion Version { get; set; }

        /// <summary>
        /// Gets or sets whether the profile comes with the application (not made by a user).
        /// </summary>
        public bool IsRalsatraProfile { get; set; }

        public bool ShowAssayInformation { get; set; }

        /// <summary>
        /// Unlike the other top-level flags, this one has no section object of its own.
        /// </summary>
        public bool ShowAuditTrail { get; set; }

        public bool ShowExperimentInformation { get; set; }

        public bool ShowUpstreamProcessDetails { get; set; }

        public bool ShowExternalControlsOverview { get; set; }

        public bool ShowGraphics { get; set; }

        public bool ShowTestResultsOverview { get; set; }

        public bool ShowUpstreamMessage { get; set; }

        /// <summary>
        /// The section objects have no initializer, so all seven are null on a new profile and
        /// every flag starts false; code that reads a section's flags must set the section first or
        /// check for null.
        /// </summary>
        public AssayInformation AssayInformation { get; set; }

        public ExperimentInformation ExperimentInformation { get; set; }

        public UpstreamProcessDetails UpstreamProcessDetails { get; set; }

        public Graphics Graphics { get; set; }

        public ExternalControlsOverview ExternalControlsOverview { get; set; }

        public TestResultsOverview TestResultsOverview { get; set; }

        public UpstreamMessage UpstreamMessage { get; set; }
    }
}
