namespace Ident.Infrastructure.TransferObjects
{
    using System;
    using System.Collections.Generic;
    using Ident.ObjectModel.DataTypes;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// The criteria of an assay query; each Filter... flag switches its criterion on.
    /// </summary>
    [Serializable]
    public class AssayAdvancedFilterTO : TransferObjectBase
    {
        /// <summary>
        /// Gets or sets the earliest run start (UTC).
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the latest run start (UTC).
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets the release statuses to match; empty matches all.
        /// </summary>
        public List<AssayReleaseStatus> ReleaseStatuses { get; } = new List<AssayReleaseStatus>();

        public bool FilterAssays { get; set; }

        public List<string> AssayNames { get; } = new List<string>();

        public bool FilterExperimentStatus { get; set; }

        public List<AssayStatus> AssayStatuses { get; } = new List<AssayStatus>();

        public bool FilterExperiment { get; set; }

        public string ExperimentName { get; set; }

        public bool FilterSample { get; set; }

        public List<string> SampleIds { get; } = new List<string>();

        public bool FilterOperator { get; set; }

        public string OperatorName { get; set; }

        public bool FilterInstrumentSerialNumber { get; set; }

        public string InstrumentSerialNumber { get; set; }
    }
}
