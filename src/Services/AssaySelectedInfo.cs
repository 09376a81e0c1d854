using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ident.ResultExplorer.Services
{
   /// <summary>
   /// Serializable so the filter TO holding these entries can be deep-cloned by the controller.
   /// </summary>
   [System.Serializable]
   public class AssaySelectedInfo : TransferObjectBase
   {
      /// <summary>
      /// Selection status
      /// stores the selection status of the Assays
      /// </summary>
      private bool verifySelected;

      // name of assay
      private string assayName;

      /// <summary>
      /// Initializes a new instance of the <see cref="AssaySelectedInfo"/> class.
      /// </summary>
      public AssaySelectedInfo()
      {
      }

      /// <summary>
      /// Gets or Sets the Assay name.
      /// </summary>
      public string AssayName
      {
         get { return assayName; }

         set
         {
            // PropertyChanged is raised only on a real change, so setting the same name again does
            // not notify bound views.
            if (assayName != value)
            {
               assayName = value;
               OnPropertyChanged("AssayName");
            }
         }
      }

      /// <summary>
      /// Gets or sets a value indicating whether this instance is selected.
      /// </summary>
      /// <value>
      /// 	<c>true</c> if this instance is selected; otherwise, <c>false</c>.
      /// </value>
      public bool IsSelected
      {
         get { return verifySelected; }

         set
         {
            // Same rule as AssayName: no notification when the selection state is unchanged.
            if (verifySelected != value)
            {
               verifySelected = value;
               OnPropertyChanged("IsSelected");
            }
         }
      }
   }
}
