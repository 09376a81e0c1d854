/*
 * Code-behind for a filter view that focuses the start-date picker once the view has loaded. It
 * also blocks typed text containing non-digits and, when a check box is clicked, selects the list
 * box item that holds it by climbing the visual tree from the sender.
 */
namespace Ident.ResultExplorer.Dialogs.Common.FilterView
{
   using System;
   using System.Diagnostics.CodeAnalysis;
   using System.Reflection.Emit;
   using System.Windows;
   using System.Windows.Controls;
   using System.Windows.Input;
   using System.Windows.Media;
   using Ralsatra.ApplicationFramework.Presentation.MVVM;
   using Ralsatra.Theme.Controls;
   using Xceed.Wpf.Controls;

   /// <summary>
   /// View that is capable of displaying filtering information for results.
   /// </summary>
   public partial class AssayFilterView : QiaViewBase, IAssayFilterView
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="AssayFilterView"/> class.
      /// </summary>
      public AssayFilterView()
      {
         InitializeComponent();
      }

      private void TbCyclerSerialNumberPreviewTextInput(object sender, TextCompositionEventArgs e)
      {
         var text = e.Text;
         // Any single non-digit cancels the whole input, so "4a" is rejected entirely; empty text
         // passes through.
         for (var i = 0; i < text.Length; i++)
         {
            if (!Char.IsDigit(text[i]))
            {
               e.Handled = true;

               return;
            }
         }
      }

      private void QiaViewBase_Loaded(object sender, RoutedEventArgs e)
      {
         this.dtp_StartDate.Focus();
      }

      private void RalsatraCheckBox_Click(object sender, RoutedEventArgs e)
      {
         // The cast yields null when no ListBoxItem ancestor exists, so the selection step is
         // skipped.
         var listBoxItem = (ListBoxItem)GetParentControl(sender, typeof(ListBoxItem));

         if (listBoxItem != null)
         {
            listBoxItem.IsSelected = true;
         }
      }

      /// <summary>
      /// Recursion ends on an exact type match (subclasses don't match) or when the root's null
      /// parent is reached.
      /// </summary>
      private object GetParentControl(object control, Type targetParentType)
      {
         if (control == null)
         {
            return null;
         }

         if (control.GetType() == targetParentType)
         {
            return control;
         }

         var parent = VisualTreeHelper.GetParent((DependencyObject)control);

         return this.GetParentControl(parent, targetParentType);
      }
   }
}
