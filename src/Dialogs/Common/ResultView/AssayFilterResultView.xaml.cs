namespace Ident.ResultExplorer.Dialogs.Common.ResultView
{
    using System.Linq;
    using System.Windows.Controls;
    using Ident.Infrastructure.TransferObjects;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// This class is a MVVM view that shows the assays the filter found.
    /// </summary>
    public partial class AssayFilterResultView : QiaViewBase, IAssayFilterResultView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssayFilterResultView" /> class.
        /// </summary>
        public AssayFilterResultView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the rows selected in the grid to the view model, whose select, deselect and invert commands act on them.
        /// </summary>
        private void OnResultsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedCells = ((AssayFilterResultViewModel)this.ViewModel).SelectedCells;
            selectedCells.Clear();
            selectedCells.AddRange(this.grdResults.SelectedItems.Cast<AssayTO>());
        }
    }
}
