// Stand-in for the third-party data grid's item property description (outside code that cannot be had).
namespace Xceed.Wpf.DataGrid
{
    using System;
    using System.Collections;

    /// <summary>
    /// Describes one property of the items in a <see cref="DataGridCollectionView"/>, with the comparer a grid sorts its column by.
    /// </summary>
    public class DataGridItemProperty
    {
        public DataGridItemProperty(string name, Type dataType)
        {
            this.Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Gets or sets the comparer for sorting by this property; null means the values' own order.
        /// </summary>
        public IComparer SortComparer { get; set; }
    }
}
