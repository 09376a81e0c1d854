namespace Ident.ResultExplorer.Events.SettingsExport
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// This event is raised after the Settings-Export has been completed.
    /// </summary>
    public class SettingsExportCompletedArgs : AsyncServiceCompletedArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsExportCompletedArgs" /> class.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <param name="canceled">if set to <c>true</c> [canceled].</param>
        /// <param name="handle">The service handle.</param>
        /// <param name="result">The result.</param>
        /// <param name="filePath">The file path.</param>
        public SettingsExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, 
            string result, string filePath)
            : base(error, canceled, handle)
        {
            // The result goes into a readonly field so reads pass through Result and its error
            // check; ExportedFilePath stays settable and unchecked.
            this.result = result;
            this.ExportedFilePath = filePath;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public string Result
        {
            get
            {
                // The base class check runs first, so the result is returned only when
                // RaiseExceptionIfNecessary does not throw.
                this.RaiseExceptionIfNecessary();
                return this.result;
            }
        }
        
        /// <summary>
        /// Gets or sets the path of the settings export file.
        /// </summary>
        /// <value>
        /// The path of the settings export file.
        /// </value>
        public string ExportedFilePath { get; set; }

        #region Fields

        /// <summary>
        /// This field holds the result.
        /// </summary>
        private readonly string result;

        #endregion
    }
}
