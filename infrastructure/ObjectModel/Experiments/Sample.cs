namespace Ident.ObjectModel.Experiments
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A sample of an assay and the tubes it was run in.
    /// </summary>
    [Serializable]
    public class Sample
    {
        public string SampleId { get; set; }

        public IList<int> TubePositions { get; set; } = new List<int>();

        public SampleRelease SampleRelease { get; set; } = new SampleRelease();

        public IList<int> GetTubePositionsOfSample() => this.TubePositions;
    }
}
