using System;
using System.ComponentModel;
using Ident.Infrastructure.Environments;
using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.Common.FilterView
{
    /// <summary>
    ///     Defines the methods an assay filter view model should implement.
    /// </summary>
    public interface IAssayFilterViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Initializes the instance of an assay filter view.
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
