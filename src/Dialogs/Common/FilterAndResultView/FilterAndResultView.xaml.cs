/*
 * WPF view code-behind, based on QiaViewBase and exposed as IFilterAndResultView, that builds its
 * XAML-declared layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.ResultExplorer.Dialogs.Common.FilterAndResultView
{
	/// <summary>
	/// Interaction logic for FilterAndResultView.xaml
	/// </summary>
	public partial class FilterAndResultView : QiaViewBase, IFilterAndResultView
	{
		public FilterAndResultView()
		{
			// Builds the elements declared in the paired XAML; named controls stay null until this
			// runs.
			InitializeComponent();
		}
	}
}
