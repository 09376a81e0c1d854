// Stand-in for the third-party data grid's collection view (outside code that cannot be had).
namespace Xceed.Wpf.DataGrid
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// A sortable view over the list it is given, describing the public properties of the item type in <see cref="ItemProperties"/>.
    /// </summary>
    public class DataGridCollectionView : ListCollectionView
    {
        public DataGridCollectionView(IEnumerable source)
            : base((IList)source)
        {
            var itemType = source.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0])
                .FirstOrDefault() ?? typeof(object);
            this.ItemProperties = itemType.GetProperties().Select(p => new DataGridItemProperty(p.Name, p.PropertyType)).ToList();
        }

        /// <summary>
        /// Gets the descriptions of the item properties, one per public property of the item type; entries may be replaced.
        /// </summary>
        public IList<DataGridItemProperty> ItemProperties { get; }
    }
}
