using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An element and the connectors of it that can be picked.
    /// </summary>
    internal class ConnectorSource
    {
        /// <param name="element">The element.</param>
        /// <param name="openOnly">Whether only the connectors that are joined to nothing count.</param>
        public ConnectorSource(Element element, bool openOnly)
        {
            Element = element;
            Connectors = RevitExtensions.GetConnectors(element)
                .Where(connector => !openOnly || !connector.IsConnected)
                .ToArray();
        }

        public Element Element { get; }

        public Connector[] Connectors { get; }
    }
}
