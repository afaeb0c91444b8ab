using System.Collections.Generic;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    /// <summary>
    /// The location rows built since the add-in started.
    /// </summary>
    internal static class EntityCache
    {
        private static readonly List<LocationAreaData> entities = new List<LocationAreaData>();

        internal static void Add(LocationAreaData entity)
        {
            entities.Add(entity);
        }
    }
}
