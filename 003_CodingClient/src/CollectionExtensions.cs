/*
 * Copies any sequence into a new ObservableCollection in enumeration order, and returns null
 * rather than an empty collection when the source is null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

public static class CollectionExtensions
{
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerableList)
    {
        if (enumerableList != null)
        {
            var collection = new ObservableCollection<T>();
            foreach (var item in enumerableList)
            {
                collection.Add(item);
            }
            return collection;
        }
        return null;
    }
}
