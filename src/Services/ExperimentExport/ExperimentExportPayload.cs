/*
 * Carries everything one experiment export needs: the chosen export type, the experiments to
 * export, a string-keyed table of messages about assays in those experiments, and the target file
 * path. Callers fill an instance and pass it to ExperimentExportService.ExportAsync together with
 * a service handle.
 */
using System.Collections.Generic;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Experiments;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.ResultExplorer.Services.ExperimentExport
{

    public class ExperimentExportPayload
    {
        private readonly Dictionary<string, RalsatraMessage> _assayInExperimentInfoDictionary;
        private RalsatraObservableList<Experiment> _experimentsToExport;
        private ExperimentExportType _selectedExportType;
        private string _filePathToSaveExperiment;


        /// <summary>
        /// A new payload starts with the type set to Undefined, no file path, and empty
        /// collections; the type and path stay that way until a caller assigns them.
        /// </summary>
        public ExperimentExportPayload()
        {
            SelectedExportType = ExperimentExportType.Undefined;
            _experimentsToExport = new RalsatraObservableList<Experiment>();
            _assayInExperimentInfoDictionary = new Dictionary<string, RalsatraMessage>();
        }

        public ExperimentExportType SelectedExportType
        {
            get
            { return _selectedExportType; }
            set
            { _selectedExportType = value; }
        }

        /// <summary>
        /// There is no setter, so the list cannot be replaced, and callers add or remove
        /// experiments in the instance the constructor created.
        /// </summary>
        public RalsatraObservableList<Experiment> ExperimentsToExport
        {
            get
            { return _experimentsToExport; }
        }
        public Dictionary<string, RalsatraMessage> AssayInExperimentInfoDictionary
        {
            get
            { return _assayInExperimentInfoDictionary; }
        }
        public string FilePathToSaveExperiment
        {
            get
            { return _filePathToSaveExperiment; }
            set
            { _filePathToSaveExperiment = value; }
        }
    }
}
