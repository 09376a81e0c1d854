namespace Ident.Infrastructure.TransferObjects
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// Names a sample of an assay by its id and tube position.
    /// </summary>
    [Serializable]
    public class SampleIdentifierTO : TransferObjectBase
    {
        public SampleIdentifierTO(string sampleId, int tubePosition)
        {
            this.SampleId = sampleId;
            this.TubePosition = tubePosition;
        }

        public string SampleId { get; }

        public int TubePosition { get; }
    }
}
