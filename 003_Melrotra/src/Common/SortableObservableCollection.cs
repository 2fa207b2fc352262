namespace Melrotra.Common
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    ///   An observable collection that sorts by moving its items, so bound lists follow each move.
    /// </summary>
    public class SortableObservableCollection<T> : ObservableCollection<T>, ISortableObservableCollection<T>
    {
        /// <summary>
        ///   A stable sort: items that compare equal keep their order.
        /// </summary>
        public void Sort(IComparer<T> comparer)
        {
            var sorted = this.OrderBy(item => item, comparer).ToList();
            for (var index = 0; index < sorted.Count; index++)
            {
                var oldIndex = this.IndexOf(sorted[index]);
                if (oldIndex != index)
                {
                    this.Move(oldIndex, index);
                }
            }
        }
    }
}
