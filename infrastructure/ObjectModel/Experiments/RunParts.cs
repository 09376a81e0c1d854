namespace Ident.ObjectModel.Experiments
{
    using System;
    using Ident.ObjectModel.DataTypes;

    /// <summary>
    /// When and by whom the run was performed (times in UTC).
    /// </summary>
    [Serializable]
    public class RunResult
    {
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string UserStartingRun { get; set; }
    }

    /// <summary>
    /// Who released the run.
    /// </summary>
    [Serializable]
    public class RunRelease
    {
        public string UserId { get; set; }
    }

    /// <summary>
    /// The analysis outcome of an assay.
    /// </summary>
    [Serializable]
    public class AnalysisResult
    {
        public AssayStatus AssayStatus { get; set; }
    }

    /// <summary>
    /// The release of a sample's results; no date while unreleased.
    /// </summary>
    [Serializable]
    public class SampleRelease
    {
        public DateTime? DateofRelease { get; set; }
    }

    /// <summary>
    /// The stored header (list entry) of an experiment.
    /// </summary>
    [Serializable]
    public class ExperimentHeader
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
