using System;
using System.ComponentModel;
using Ident.Infrastructure.Environments;
using Ident.ResultExplorer.TransferObjects;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.Common.FilterAndResultView
{
    /// <summary>
    ///     Defines the methods a filter and results viewmodel should implement.
    /// </summary>
    public interface IFilterAndResultViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Initializes the instance of a filter and result view model.
        /// </summary>
        /// <param name="environment">
        ///     The environment from which to search.
        /// </param>
        /// <param name="permissions">
        ///     The key of the permission the user has when accessing the filter view.
        ///     Due to the usage of persistence file, and usage of the filterview from 
        ///     multiple dialogs, this is needed by the filter view.
        /// </param>        
        /// <param name="filter">
        ///     The filter used by the assay filter filter-and-result view.
        /// </param>
        void Initialize(Environmental environment, string permissions, AssayFilterTO filter);
    }
}
