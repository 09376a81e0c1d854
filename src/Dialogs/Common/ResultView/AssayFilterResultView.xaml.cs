namespace Ident.ResultExplorer.Dialogs.Common.ResultView
{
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
    }
}
