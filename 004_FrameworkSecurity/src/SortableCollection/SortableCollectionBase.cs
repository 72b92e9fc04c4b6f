using System;
using System.Collections;

namespace Framework.SortableCollection
{
    /// <summary>
    /// A list of business objects that Sort() orders by their own IComparable, in SortingOrder.
    /// </summary>
    public abstract class SortableCollectionBase : CollectionBase
    {
        /// <summary>
        /// The type of the items the list holds.
        /// </summary>
        public Type SortObjectType { get; set; }

        public GenericComparer.SortOrder SortingOrder { get; set; }

        public virtual void Sort()
        {
            InnerList.Sort(new GenericComparer(SortingOrder));
        }
    }
}
