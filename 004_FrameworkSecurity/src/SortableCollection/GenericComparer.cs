/*
 * Lets sorts order items by their own CompareTo, with Descending negating each result.
 */
using System;
using System.Collections;

namespace Framework.SortableCollection
{
    /// <summary>
    /// Compares two items through their IComparable, reversed for Descending.
    /// </summary>
    public class GenericComparer : IComparer
    {
        public enum SortOrder { Ascending, Descending }

        private readonly SortOrder sortOrder;

        public GenericComparer(SortOrder sortOrder)
        {
            this.sortOrder = sortOrder;
        }

        public int Compare(object x, object y)
        {
            // x must implement IComparable or the cast throws; a result of 1 becomes -1 under
            // Descending.
            int result = ((IComparable)x).CompareTo(y);
            return sortOrder == SortOrder.Descending ? -result : result;
        }
    }
}
