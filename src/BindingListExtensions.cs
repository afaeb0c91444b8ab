using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex
{
    internal static class BindingListExtensions
    {
        /// <summary>
        /// Replaces the list's items with the values, raising one reset for the bound grid.
        /// </summary>
        internal static void SetValues<T>(this BindingList<T> list, IEnumerable<T> values)
        {
            list.RaiseListChangedEvents = false;
            list.Clear();
            foreach (var value in values)
            {
                list.Add(value);
            }
            list.RaiseListChangedEvents = true;
            list.ResetBindings();
        }
    }
}
