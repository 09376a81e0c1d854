/*
 * Carries the outcome of IAssayProfileExportService.ExportAssayProfileAsync; the arguments hold
 * only the error, cancel flag and service handle the export ended with.
 */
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
        /// <summary>
        /// Passes all three values unchanged to the base.
        /// </summary>
        public AssayProfileExportCompletedArgs(RalsatraException error, bool canceled, ServiceHandle handle)
            : base(error, canceled, handle)
        {
        }
    }
}
