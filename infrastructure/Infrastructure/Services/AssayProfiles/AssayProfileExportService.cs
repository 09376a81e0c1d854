/*
 * Exports an assay profile to an XML file on a background worker. The call returns at once. The
 * serialization service then writes the profile, replacing any existing file, and
 * AssayProfileExportCompletedEvent reports success or the error.
 */
namespace Ident.Infrastructure.Services.AssayProfiles
{
    using Ident.Infrastructure.Events.AssayProfiles;
    using Ident.Infrastructure.Interfaces;
    using Ident.ObjectModel.Profiles.Assay;
    using Microsoft.Practices.Composite.Events;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;

    /// <summary>
    /// Exports assay profiles: the profile's XML written by the XML serialization service, replacing
    /// the file.
    /// </summary>
    public class AssayProfileExportService : BackgroundServiceBase, IAssayProfileExportService
    {
        private readonly IXmlSerializationService serializationService;

        public AssayProfileExportService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IDispatcher dispatcher, IXmlSerializationService serializationService)
            : base(eventAggregator, logger, dispatcher)
        {
            this.serializationService = serializationService;
        }

        public void ExportAssayProfileAsync(ServiceHandle handle, AssayProfile assayProfile, string filePath)
        {
            this.Run<AssayProfileExportCompletedEvent, AssayProfileExportCompletedArgs>(
                handle,
                () =>
                {
                    // Overwrite is true, so an existing file at the path is replaced rather than
                    // rejected.
                    this.serializationService.Serialize(assayProfile, filePath, true);
                    // No error and not canceled; the error builder below also never marks the
                    // export canceled.
                    return new AssayProfileExportCompletedArgs(null, false, handle);
                },
                error => new AssayProfileExportCompletedArgs(error, false, handle));
        }
    }
}
