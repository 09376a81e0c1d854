/*
 * Defines the section objects a report profile holds, each a set of serializable bool flags that
 * start false. ExternalControlsOverview and TestResultsOverview add nothing to their shared
 * abstract base, so both carry the same twelve column flags, yet as distinct types a profile holds
 * one of each with its own values. UpstreamMessage repeats some of those names (position, sample
 * ID, target) but does not derive from the base.
 */
namespace Ident.ObjectModel.Profiles.Report
{
    using System;

    [Serializable]
    public class AssayInformation
    {
        public bool ShowAssayKitInformation { get; set; }

        public bool ShowName { get; set; }

        public bool ShowStatus { get; set; }

        public bool ShowAssayComment { get; set; }

        public bool ShowAssayPluginInformation { get; set; }

        public bool ShowReuseInformation { get; set; }
    }

    [Serializable]
    public class ExperimentInformation
    {
        public bool ShowRunName { get; set; }

        public bool ShowRunPerformedWith { get; set; }

        public bool ShowRuntime { get; set; }

        public bool ShowRunStatus { get; set; }

        public bool ShowRunOperator { get; set; }

        public bool ShowRunFinishedBy { get; set; }

        public bool ShowRunComment { get; set; }

        public bool ShowRunWorklist { get; set; }

        public bool ShowRunRotorTypeAndReactionVolume { get; set; }

        public bool ShowRunCyclerErrors { get; set; }

        public bool ShowRunConfiguration { get; set; }
    }

    [Serializable]
    public class UpstreamProcessDetails
    {
        public bool ShowSoftwareVersion { get; set; }

        public bool ShowConfiguration { get; set; }

        public bool ShowOperatorId { get; set; }

        public bool ShowExtractionTimeInformation { get; set; }

        public bool ShowSPDeviceSerialNo { get; set; }

        public bool ShowAssaySetupRunInformation { get; set; }

        public bool ShowInstrumentSerialNo { get; set; }

        public bool ShowFileName { get; set; }

        public bool ShowSPKitInformation { get; set; }

        public bool ShowAssayParameterSet { get; set; }

        public bool ShowTransferVolume { get; set; }

        public bool ShowElutionVolume { get; set; }
    }

    [Serializable]
    public class Graphics
    {
        public bool ShowProcessedData { get; set; }

        public bool ShowRawData { get; set; }

        public bool ShowStandardCurve { get; set; }
    }

    /// <summary>
    /// The columns of a table of sample results.
    /// </summary>
    [Serializable]
    public abstract class SampleResultsOverview
    {
        /// <summary>
        /// The base is abstract and cannot be created, so these twelve column flags exist only
        /// through the two subclasses below.
        /// </summary>
        public bool ShowPosition { get; set; }

        public bool ShowColor { get; set; }

        public bool ShowStyle { get; set; }

        public bool ShowSampleID { get; set; }

        public bool ShowSampleResult { get; set; }

        public bool ShowComment { get; set; }

        public bool ShowApproval { get; set; }

        public bool ShowTarget { get; set; }

        public bool ShowCtValue { get; set; }

        public bool ShowPlugin { get; set; }

        public bool ShowTargetResult { get; set; }

        public bool ShowFlags { get; set; }
    }

    /// <summary>
    /// SerializableAttribute is not inherited, so each subclass repeats it; without it this type
    /// could not go through the formatter-based serializers even though its base is marked.
    /// </summary>
    [Serializable]
    public class ExternalControlsOverview : SampleResultsOverview
    {
    }

    [Serializable]
    public class TestResultsOverview : SampleResultsOverview
    {
    }

    [Serializable]
    public class UpstreamMessage
    {
        /// <summary>
        /// This is not the ShowPosition of SampleResultsOverview: the class does not derive from
        /// it, so setting one leaves the other unchanged.
        /// </summary>
        public bool ShowPosition { get; set; }

        public bool ShowSampleID { get; set; }

        public bool ShowUpstreamMessages { get; set; }

        public bool ShowTarget { get; set; }

        public bool ShowAnalysisMessage { get; set; }
    }
}
