// Stand-in for the application framework's observable list (outside code that cannot be had): a list that reports its changes, without WPF types.
namespace Ralsatra.ApplicationFramework.Foundation.Utility.Collections
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;

    public interface IRalsatraObservableList<T> : IList<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        void AddRange(IEnumerable<T> items);
    }

    /// <summary>
    /// A list that raises CollectionChanged and PropertyChanged on each change; AddRange raises one
    /// reset for all the items it adds.
    /// </summary>
    [Serializable]
    public class RalsatraObservableList<T> : ObservableCollection<T>, IRalsatraObservableList<T>
    {
        public RalsatraObservableList()
        {
        }

        public RalsatraObservableList(IEnumerable<T> items)
            : base(items)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            this.CheckReentrancy();
            foreach (var item in items)
            {
                this.Items.Add(item);
            }

            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Count)));
            this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
