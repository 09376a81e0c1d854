using System;
using System.ComponentModel;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.Experiments;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs
{
    /// <summary>
    ///     Defines the methods of a selected assay tab view model.
    /// </summary>
    public interface ISelectedAssayTabViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Gets the experiment related to the selected assay tab view model.
        /// </summary>
        Experiment Experiment { get; }

        /// <summary>
        ///     Initializes the instance of a selected assay tab view model.
        /// </summary>
        /// <param name="assayTO">
        ///     The assay transfer object.
        /// </param>
        /// <param name="environment">
        ///     The environment.
        /// </param>
        void Initialize(AssayTO assayTO, Environmental environment);

        /// <summary>
        ///     Resets the content of a selected assay tab view model.
        /// </summary>
        void Reset();
    }
}
