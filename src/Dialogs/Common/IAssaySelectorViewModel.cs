using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ident.Infrastructure.Environments;
using Ident.Infrastructure.TransferObjects;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.Common
{
    /// <summary>
    ///      Defines the methods an assay selector view model should implement.
    /// </summary>
    public interface IAssaySelectorViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Initializes the instance of an assay selector view model.
        /// </summary>
        /// <param name="assayList">
        ///     The list of assays that should be displayed by the view.
        /// </param>
        /// <param name="environment">
        ///     The environment from wich the assays were loaded from.
        /// </param>
        void Initialize(IEnumerable<AssayTO> assayList, Environmental environment);
    }
}
