/*
 * Builds three lazy sequences over Revit data, plus a set of filter conditions. Each enumerator is
 * filled in through its public fields after construction, and those fields are read only when
 * iteration starts. The first lists a schedule definition's fields by index. The second lists the
 * connectors that match a pair found for an element in a view, skipping any whose connected part
 * is a fabrication straight. The third lists each element followed by its dependent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Each member has an explicit value, so reordering the members does not change their
        /// numbers.
        /// </summary>
        public enum FilterCondition
        {
            BeginsWith = 0,
            Contains2 = 1,
            EndsWith = 2,
            Equal = 3,
            GreaterOrEqual = 4,
            Greater = 5,
            LessOrEqual = 6,
            Less = 7,
            NotBeginsWith = 8,
            NotContains = 9,
            NotEndsWith = 10,
            NotEqual = 11
        }

        /// <summary>
        /// Lists every field of a schedule definition in order.
        /// </summary>
        private sealed class ScheduleFieldEnumerator : IEnumerable<ScheduleField>
        {
            public ScheduleDefinition Definition;

            /// <summary>
            /// The state argument is ignored, and every setting comes from the public fields.
            /// </summary>
            public ScheduleFieldEnumerator(int state)
            {
            }

            public IEnumerator<ScheduleField> GetEnumerator()
            {
                ScheduleDefinition definition = Definition;
                // The count is read once, and fields are fetched by index 0 to count minus 1, so a
                // definition with no fields yields nothing.
                int fieldCount = definition.GetFieldCount();
                for (int fieldIndex = 0; fieldIndex < fieldCount; fieldIndex++)
                {
                    yield return definition.GetField(fieldIndex);
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Lists the paired connectors of an element, leaving out those whose
        /// connected part is a fabrication straight.
        /// </summary>
        private sealed class ConnectorEnumerator : IEnumerable<Connector>
        {
            public Element SourceElement;
            public View SourceView;

            public ConnectorEnumerator(int state)
            {
            }

            public IEnumerator<Connector> GetEnumerator()
            {
                Element element = SourceElement;
                View view = SourceView;
                ConnectorPairMatcher matcher = new ConnectorPairMatcher();
                // The out parameters fill the matcher's two connectors before its predicate is
                // used below. A null element or a failed pair lookup ends the sequence empty, and
                // a null SourceView falls back to ResourceSource.ActiveView.
                if (element == null
                    || !TryGetConnectorPair(element, out matcher.FirstConnector, out matcher.SecondConnector, view ?? ResourceSource.ActiveView))
                {
                    yield break;
                }

                foreach (Connector connector in GetConnectors(element, Array.Empty<ConnectorType>()).Where(matcher.IsPairedWith))
                {
                    Connector connected = FindConnectedConnector(connector);
                    // When there is no connected connector, part is null and the connector is
                    // still yielded.
                    FabricationPart part = connected?.Owner as FabricationPart;
                    if (part != null && part.IsAStraight())
                    {
                        continue;
                    }
                    yield return connector;
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Lists each element followed by its dependent element, when it has one.
        /// </summary>
        private sealed class ElementEnumerator : IEnumerable<Element>
        {
            public IEnumerable<Element> Elements;

            public ElementEnumerator(int state)
            {
            }

            public IEnumerator<Element> GetEnumerator()
            {
                foreach (Element element in Elements)
                {
                    // Each element is yielded before its dependent, so an element with a dependent
                    // adds two items, and repeats are not removed.
                    yield return element;
                    Element dependent = GetDependentElement(element);
                    if (dependent != null)
                    {
                        yield return dependent;
                    }
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
