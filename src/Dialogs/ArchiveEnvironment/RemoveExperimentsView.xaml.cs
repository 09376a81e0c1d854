/*
 * Code-behind for the remove-experiments dialog view. It only loads its XAML, and the dialog's
 * behaviour sits in its view model.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.ArchiveEnvironment
{
    /// <summary>
    /// Interaction logic for RemoveExperimentsView.xaml
    /// </summary>
    public partial class RemoveExperimentsView : QiaViewBase, IRemoveExperimentsView
    {
        #region Constructors

        public RemoveExperimentsView()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }

        #endregion
    }
}
