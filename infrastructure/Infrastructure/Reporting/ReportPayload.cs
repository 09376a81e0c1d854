namespace Ident.Infrastructure.Reporting
{
    using System.Collections.Generic;
    using Ident.Infrastructure.TransferObjects;
    using Ident.ObjectModel.Profiles.Assay;
    using Ident.ObjectModel.Profiles.Report;

    /// <summary>
    /// What an experiment report covers and how it shows it.
    /// </summary>
    public class ReportPayload
    {
        public string ExperimentName { get; set; }

        public AssayProfileKey AssayKey { get; set; }

        public ReportProfile ReportProfile { get; set; }

        public string ReportFileName { get; set; }

        /// <summary>
        /// Gets or sets whether all test samples are reported, not only <see cref="Samples"/>.
        /// </summary>
        public bool TakeAllTestSamples { get; set; }

        public string ReportSelectedUnit { get; set; }

        public string SelectedConcentrationSource { get; set; }

        public List<SampleIdentifierTO> Samples { get; } = new List<SampleIdentifierTO>();
    }
}
