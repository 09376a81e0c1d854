/*
 * Code-behind for the archive environment view. It only loads its XAML and attaches nothing else.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Environments.ArchiveEnvironment
{
    /// <summary>
    /// Interaction logic for ArchiveEnvironment.xaml.
    /// </summary>
    public partial class ArchiveEnvironmentView : QiaViewBase, IArchiveEnvironmentView
    {
        #region Constructors

        public ArchiveEnvironmentView()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
        #endregion
    }
}
