/*
 * Adds in-place sorting to an ObservableCollection, using either the default comparer or a given
 * one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SortableCollections
{
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        public void Sort()
        {
            Sort(Comparer<T>.Default);
        }

        public void Sort(IComparer<T> comparer)
        {
            // This is an insertion sort: larger predecessors shift one place right, then the
            // current item drops into the gap. Equal items keep their order, and each index write
            // raises a replace notification.
            for (int i = 1; i < Count; i++)
            {
                T current = this[i];
                int j = i;
                for (; j > 0 && comparer.Compare(this[j - 1], current) > 0; j--)
                {
                    this[j] = this[j - 1];
                }
                this[j] = current;
            }
        }
    }
}
