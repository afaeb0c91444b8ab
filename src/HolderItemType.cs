using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The elements reached from a start element through connected connectors, each with the
    /// element it was first reached from, so a path back to the start can be read.
    /// </summary>
    internal sealed class HolderItemType
    {
        /// <summary>
        /// Reached element id → the element it was reached from; the start maps to null.
        /// </summary>
        private readonly Dictionary<ElementId, Element> previous = new Dictionary<ElementId, Element>();

        private HolderItemType()
        {
        }

        internal ICollection<ElementId> ElementIds => previous.Keys;

        /// <summary>
        /// Walks breadth first from the start over connected connectors; an element joins only
        /// when the predicate (none accepts all) passes it. Logical connectors are followed only
        /// with <paramref name="includeLogical"/>.
        /// </summary>
        internal static HolderItemType CollectConnected(Element start, bool includeLogical, Func<Element, bool> predicate)
        {
            var result = new HolderItemType();
            var queue = new Queue<Element>();
            result.previous[start.Id] = null;
            queue.Enqueue(start);
            while (queue.Count > 0)
            {
                Element element = queue.Dequeue();
                foreach (Connector connector in RevitExtensions.GetConnectors(element))
                {
                    if (!connector.IsConnected || (!includeLogical && connector.ConnectorType == ConnectorType.Logical))
                        continue;
                    foreach (Connector other in connector.AllRefs.Cast<Connector>())
                    {
                        Element owner = other.Owner;
                        if (owner == null || result.previous.ContainsKey(owner.Id) || (predicate != null && !predicate(owner)))
                            continue;
                        result.previous[owner.Id] = element;
                        queue.Enqueue(owner);
                    }
                }
            }
            return result;
        }

        internal static HolderItemType Create(Element start, bool includeLogical, Func<Element, bool> predicate) => CollectConnected(start, includeLogical, predicate);

        internal bool Contains(Element element) => element != null && previous.ContainsKey(element.Id);

        internal LookupResult Find(ElementId id) => previous.TryGetValue(id, out Element from) ? new LookupResult(id, from) : null;

        /// <summary>
        /// The elements from <paramref name="from"/> to <paramref name="to"/>, both included, along
        /// the walk; empty when the walk did not reach <paramref name="to"/> through
        /// <paramref name="from"/>.
        /// </summary>
        internal IEnumerable<Element> GetPath(Element from, Element to)
        {
            var path = new List<Element>();
            Element current = to;
            while (current != null && previous.ContainsKey(current.Id))
            {
                path.Add(current);
                if (current.Id == from.Id)
                {
                    path.Reverse();
                    return path;
                }
                current = previous[current.Id];
            }
            return Enumerable.Empty<Element>();
        }
    }
}
