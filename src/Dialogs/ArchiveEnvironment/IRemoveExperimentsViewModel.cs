using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.ArchiveEnvironment
{
    /// <summary>
    ///     Defines the methods any 'RemoveExperimentsViewModel' should implement
    /// </summary>
    public interface IRemoveExperimentsViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        ///     Initializes the instance of a Remove Experiments ViewModel.
        /// </summary>
        /// <param name="experimentsToRemove">
        ///     The experiments to remove.
        /// </param>
        void Initialize(Dictionary<string, List<string>> experimentsToRemove);

        /// <summary>
        ///     Shows the remove experiments dialog window and returns that users's selection.
        /// </summary>
        /// <returns>
        ///     The selection chosen by the user.
        /// </returns>
        MessageBoxResult ShowDialog();
    }
}
