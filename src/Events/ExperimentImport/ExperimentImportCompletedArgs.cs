using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;

namespace Ident.ResultExplorer.Events.ExperimentImport
{
    /// <summary>
    /// Completion payload for importing a single experiment. It carries a success flag, the
    /// experiment name and the source path.
    /// </summary>
    public class ExperimentImportCompletedArgs : AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Holding wether the experiment was imported successfully.
        /// </summary>
        private readonly bool _success;

        /// <summary>
        /// Name of the experiment that was imported.
        /// </summary>
        private readonly string _experimentName;

        /// <summary>
        /// Source path.
        /// </summary>
        private readonly string _sourcePath;

        /// <summary>
        /// Creates an instance of <see cref="ExperimentImportCompletedArgs"/>
        /// </summary>
        public ExperimentImportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle,
            bool success, string path, string experimentName) : base(error, canceled, handle)
        {
            // Success is a separate flag from the base error, so an import can finish without an
            // exception and still report false.
            _success = success;
            _experimentName = experimentName;
            _sourcePath = path;
        }

        /// <summary>
        /// Wether the import was successfull.
        /// </summary>
        public bool Success
        {
            get {
                // Only Success is guarded. ExperimentName and SourcePath stay readable after an
                // error, so a failure message can still name the experiment and its file.
                RaiseExceptionIfNecessary();

                return _success;
            }
        }

        /// <summary>
        /// Experiment name.
        /// </summary>
        public string ExperimentName => _experimentName;

        /// <summary>
        /// Source path of the imported experiment.
        /// </summary>
        public string SourcePath => _sourcePath;
    }
}
