using System;
using System.ComponentModel;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.TransferObjects;
using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.Common.ResultView
{
    /// <summary>
    ///     Defines the methods an assay filter results viewmodel should implement.
    /// </summary>
    public interface IAssayFilterResultViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Initializes the instance of an assay filter result view model.
        /// </summary>
        /// <param name="environment">
        ///     The environment from which to search.
        /// </param>
        /// <param name="filter">
        ///     The filter used by the assay filter view.
        /// </param>
        void Initialize(Environmental environment, AssayFilterTO filter);
    }
}
