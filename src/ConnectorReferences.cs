using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Keys that tie picked references to connectors.
    /// </summary>
    internal static class ConnectorReferences
    {
        internal static string GetKey(Document document, Reference reference)
        {
            return reference.ConvertToStableRepresentation(document);
        }

        /// <summary>
        /// Ties the element itself to the first of its connectors that no face holds yet, so a
        /// pick on the element rather than on one of its faces still finds a connector.
        /// </summary>
        internal static void AddConnectors(Element element, Document document, View view, IEnumerable<Connector> connectors, Dictionary<string, Connector> map)
        {
            Connector free = connectors.FirstOrDefault(connector => !map.ContainsValue(connector));
            string key = GetKey(document, new Reference(element));
            if (free != null && !map.ContainsKey(key))
            {
                map.Add(key, free);
            }
        }
    }
}
