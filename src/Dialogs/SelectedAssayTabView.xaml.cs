namespace Ident.ResultExplorer.Dialogs
{
    using System.Diagnostics.CodeAnalysis;
    using Ident.ObjectModel.Plugin;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// This class is a MVVM view to visualize detailed information about an assay tab.
    /// </summary>
    public partial class SelectedAssayTabView : QiaViewBase, ISelectedAssayTabView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedAssayTabView" /> class.
        /// </summary>
        public SelectedAssayTabView()
        {
            // InitializeComponent loads this view's XAML markup; without it none of the view's
            // elements are created.
            this.InitializeComponent();
        }
    }
}
