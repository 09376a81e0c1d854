namespace Ident.PersistenceAccess.Repositories
{
    using Ident.ObjectModel.Experiments;

    /// <summary>
    /// The stored experiment headers.
    /// </summary>
    public interface IExperimentHeaderRepository
    {
        /// <summary>
        /// Gets the header of the experiment of the given name, or null.
        /// </summary>
        ExperimentHeader GetByName(string experimentName);

        void Delete(ExperimentHeader experimentHeader);
    }
}
