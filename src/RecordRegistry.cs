using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Keeps the records registered so far, one set per record type.
    /// </summary>
    internal static class RecordRegistry
    {
        private static readonly Dictionary<Type, HashSet<object>> records = new Dictionary<Type, HashSet<object>>();

        internal static void Register<T>(T record)
        {
            if (!records.TryGetValue(typeof(T), out HashSet<object> set))
            {
                set = new HashSet<object>();
                records[typeof(T)] = set;
            }
            set.Add(record);
        }
    }
}
