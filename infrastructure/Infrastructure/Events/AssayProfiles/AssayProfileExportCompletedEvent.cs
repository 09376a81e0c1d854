namespace Ident.Infrastructure.Events.AssayProfiles
{
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// Published when an assay profile export ended.
    /// </summary>
    public class AssayProfileExportCompletedEvent : AsyncServiceCompletedEvent<AssayProfileExportCompletedArgs>
    {
    }

    public class AssayProfileExportCompletedArgs : AsyncServiceCompletedArgs
    {
        public AssayProfileExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle, string filePath)
            : base(error, canceled, handle)
        {
            this.FilePath = filePath;
        }

        /// <summary>
        /// Gets the file the profile was written to.
        /// </summary>
        public string FilePath { get; }
    }
}
