using System.Collections.Generic;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The location rows built since the add-in started.
    /// </summary>
    internal static class EntityCache
    {
        private static readonly List<object> entities = new List<object>();

        internal static void Add(object entity)
        {
            entities.Add(entity);
        }
    }
}
