namespace Ident.ObjectModel.Experiments
{
    using System;
    using System.Collections.Generic;
    using Ident.ObjectModel.Profiles.Assay;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// One run of the cycler with the assays it processed.
    /// </summary>
    [Serializable]
    public class Experiment : TransferObjectBase
    {
        /// <summary>
        /// Gets or sets the store's id; 0 for an experiment that is not stored.
        /// </summary>
        public int Id { get; set; }

        public string Name { get; set; }

        public string OperatorName { get; set; }

        public string CyclerSerialNumber { get; set; }

        public string WorklistCreatorName { get; set; }

        public string WorklistLastModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the database the experiment was stored in.
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the id of the application installation that performed the run.
        /// </summary>
        public Guid ApplicationId { get; set; }

        public RunResult RunResult { get; set; } = new RunResult();

        public RunRelease RunRelease { get; set; } = new RunRelease();

        /// <summary>
        /// Gets or sets the run profile merged from the profiles of the experiment's assays.
        /// </summary>
        public RunProfile MergedRunProfile { get; set; }

        public IList<Assay> Assays { get; set; } = new List<Assay>();

        public Experiment DeepClone() => (Experiment)this.Clone();

        /// <summary>
        /// Gets a deep copy whose experiment and assays carry no store ids.
        /// </summary>
        public Experiment DeepCloneWithoutPersistenceInformation()
        {
            var copy = this.DeepClone();
            copy.Id = 0;
            foreach (var assay in copy.Assays)
            {
                assay.Id = 0;
            }

            return copy;
        }
    }
}
