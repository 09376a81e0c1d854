namespace Ident.ResultExplorer.Dialogs
{
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// This class is a MVVM view that visualizes the Approval environment.
    /// </summary>
    public partial class ApprovalEnvironmentView : QiaViewBase, IApprovalEnvironmentView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApprovalEnvironmentView" /> class.
        /// </summary>
        public ApprovalEnvironmentView()
        {
            // InitializeComponent loads this view's XAML markup; without it none of the view's
            // elements are created.
            this.InitializeComponent();
        }
    }
}
