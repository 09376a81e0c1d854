namespace Ident.Infrastructure.Services.RGAMImportExport
{
    using System.IO;
    using Ident.ObjectModel.Experiments;

    /// <summary>
    /// Writes experiments to RGAM streams (the application's experiment XML).
    /// </summary>
    public interface IRGAMExperimentSerializationService
    {
        void Serialize(Experiment experiment, Stream target);
    }

    /// <summary>
    /// Exports experiments to RGAM files.
    /// </summary>
    public interface IRGAMExperimentExportService
    {
        /// <summary>
        /// Writes the experiment to the file (replacing it); throws when it cannot be written.
        /// </summary>
        void ExportExperiment(Experiment experiment, string filePath);
    }

    public class RGAMExperimentSerializationService : IRGAMExperimentSerializationService
    {
        public void Serialize(Experiment experiment, Stream target)
        {
            XmlSerializationService.Write(experiment, target);
        }
    }

    public class RGAMExperimentExportService : IRGAMExperimentExportService
    {
        private readonly IRGAMExperimentSerializationService serializationService;

        public RGAMExperimentExportService(IRGAMExperimentSerializationService serializationService)
        {
            this.serializationService = serializationService;
        }

        public void ExportExperiment(Experiment experiment, string filePath)
        {
            using (var stream = File.Create(filePath))
            {
                this.serializationService.Serialize(experiment, stream);
            }
        }
    }
}
