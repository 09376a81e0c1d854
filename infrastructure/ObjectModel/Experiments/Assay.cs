namespace Ident.ObjectModel.Experiments
{
    using System;
    using System.Collections.Generic;
    using Ident.ObjectModel.DataTypes;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// The part of an experiment analysed with one assay profile.
    /// </summary>
    [Serializable]
    public class Assay
    {
        public int Id { get; set; }

        public string AssayProfileName { get; set; }

        public RalsatraVersion AssayProfileVersion { get; set; }

        public ApplicationMode ApplicationMode { get; set; }

        /// <summary>
        /// Gets the key of the assay profile, built from name, version and mode.
        /// </summary>
        public AssayProfileKey AssayProfileKey => new AssayProfileKey(this.AssayProfileName, this.AssayProfileVersion, this.ApplicationMode);

        /// <summary>
        /// Gets the name of the assay profile.
        /// </summary>
        public string ProfileName => this.AssayProfileName;

        public AssayReleaseStatus ReleaseStatus { get; set; }

        public AnalysisResult AnalysisResult { get; set; } = new AnalysisResult();

        public IList<Sample> Samples { get; set; } = new List<Sample>();
    }
}
