namespace Melrotra.Common
{
    using System.Collections.Generic;
    using System.Collections.Specialized;

    /// <summary>
    ///   An observable list that can be sorted in place.
    /// </summary>
    public interface ISortableObservableCollection<T> : IList<T>, INotifyCollectionChanged
    {
        void Sort(IComparer<T> comparer);
    }
}
