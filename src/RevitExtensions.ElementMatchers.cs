/*
 * Small private helper classes inside RevitExtensions, each holding the values one query needs in
 * public fields and exposing a method that callers pass as a LINQ predicate, selector or lookup
 * delegate. A caller creates the helper, assigns its fields, then hands over the method group, so
 * each method reads only state set beforehand and unset fields fail with a NullReferenceException.
 * The helpers cover element identity and document lookup, conduit size matching, connector pairing
 * and orientation, fabrication service button conditions, dimension names and view geometry
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Document = Autodesk.Revit.DB.Document;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        private sealed partial class ElementBatch
        {
            /// <summary>
            /// Elements collected so far; FindMatchingElement searches this list in insertion
            /// order.
            /// </summary>
            public List<Element> Elements = new List<Element>();

            /// <summary>
            /// Returns the first element in the batch with the same id as the given element, as
            /// decided by HasSameId through an ElementMatcher.
            /// </summary>
            internal Element FindMatchingElement(Element element)
            {
                var matcher = new ElementMatcher();
                matcher.Target = element;
                // First throws InvalidOperationException when no element in the batch matches, so
                // callers must know a match exists.
                return Elements.First(matcher.MatchesTarget);
            }
            internal void AddElement(Element item)
            {
                Elements.Add(item);
            }
        }
        /// <summary>
        /// Pairs an id set for quick membership tests with a lookup that maps ids to results; both
        /// fields must be assigned before either method runs.
        /// </summary>
        private sealed class ElementCluster
        {
            public HashSet<ElementId> ElementIds;
            public HolderItemType Lookup;
            public ElementCluster()
            {
            }
            internal bool IsInElementIdSet(Element element)
            {
                // HashSet lookup by ElementId, so the test costs the same however many ids the
                // cluster holds.
                return ElementIds.Contains(element.Id);
            }
            internal LookupResult GetLookupResult(Element element)
            {
                return Lookup.Find(element.Id);
            }
        }
        /// <summary>
        /// Predicate wrapper whose MatchesTarget compares each candidate against the fixed Target
        /// element.
        /// </summary>
        private sealed class ElementMatcher
        {
            public Element Target;
            public ElementMatcher()
            {
            }
            internal bool MatchesTarget(Element candidate)
            {
                return RevitExtensions.HasSameId(candidate, Target);
            }
        }
        /// <summary>
        /// Resolves ids against SourceDocument; Document.GetElement returns null for an id that the
        /// document does not contain.
        /// </summary>
        private sealed class DocumentElementLookup
        {
            public Document SourceDocument;
            public DocumentElementLookup()
            {
            }
            internal Element GetElement(ElementId id)
            {
                return SourceDocument.GetElement(id);
            }
        }
        /// <summary>
        /// Same lookup as DocumentElementLookup, kept as a separate delegate target.
        /// </summary>
        private sealed class DocumentElementResolver
        {
            public Document SourceDocument;
            public DocumentElementResolver()
            {
            }
            internal Element ResolveElement(ElementId id)
            {
                return SourceDocument.GetElement(id);
            }
        }
        private sealed class ConduitSizeMatcher
        {
            public Element TargetElement;
            public ConduitSizeMatcher()
            {
            }
            /// <summary>
            /// Tests whether a size-table entry's key equals the display string of one parameter on
            /// TargetElement; a missing parameter or a null value string gives false rather than
            /// throwing.
            /// </summary>
            internal bool MatchesParameterValue(KeyValuePair<string, ConduitSizes> entry)
            {
                var parameter = RevitExtensions.GetParameter(TargetElement, (BuiltInParameter)ConstantTable.ReadInt32(78548));
                return (parameter?.AsValueString())?.Equals(entry.Key) == true;
            }
        }
        private sealed class ConduitSizeFilter
        {
            public double MinDistance;
            public Document SourceDocument;
            public ConduitSizeFilter()
            {
            }
            /// <summary>
            /// Compares the two lengths as formatted strings in the document's units, so sizes that
            /// differ only below display precision count as equal.
            /// </summary>
            internal bool IsWithinSizeRange(ConduitSize size)
            {
                return string.Equals(RevitExtensions.FormatValue(size.NominalDiameter, SourceDocument, SelfHolder80.GetUnit(), ConstantTable.ReadInt32(78552) != 0), RevitExtensions.FormatValue(MinDistance, SourceDocument, SelfHolder80.GetUnit(), ConstantTable.ReadInt32(78556) != 0));
            }
        }
        private sealed class ConnectorDistanceCalculator
        {
            public double Distance;
            public Connector FirstConnector;
            public Connector SecondConnector;
            public ConnectorDistanceCalculator()
            {
            }
            /// <summary>
            /// Stores the straight-line distance between the two connector origins, rounded to a
            /// whole number of internal units.
            /// </summary>
            internal void ComputeDistance()
            {
                // Math.Round uses banker's rounding here, so 2.5 becomes 2 and 3.5 becomes 4,
                // while 3.4 becomes 3.
                Distance = Math.Round(FirstConnector.Origin.DistanceTo(SecondConnector.Origin));
            }
        }
        private sealed class ConnectorPairMatcher
        {
            public Connector FirstConnector;
            public Connector SecondConnector;
            public ConnectorPairMatcher()
            {
            }
            /// <summary>
            /// Connectors owned by FirstConnector's owner get a fixed answer from the constant
            /// table; any other connector is judged by whether it shares SecondConnector's owner.
            /// </summary>
            internal bool IsPairedWith(Connector connector)
            {
                if (connector.Owner != FirstConnector.Owner)
                {
                    // The ownership test is turned into 1 or 0 so it can be compared against a
                    // stored integer.
                    return (connector.Owner == SecondConnector.Owner ? 1 : 0) == ConstantTable.ReadInt32(78560);
                }
                else return ConstantTable.ReadInt32(78564) != 0;
            }
        }
        private sealed class ConnectorMatchFilter
        {
            public Connector OtherConnector;
            public ConnectorMatchFilter()
            {
            }
            internal bool IsSameConnectorType(Connector connector)
            {
                // Same owner comparison encoded as 1 or 0 and checked against a table value, so
                // the filter can select either same-owner or other-owner connectors.
                return (connector.Owner == OtherConnector.Owner ? 1 : 0) == ConstantTable.ReadInt32(78568);
            }
        }
        private sealed class ConnectorOriginFilter
        {
            public XYZ Origin;
            public ConnectorOriginFilter()
            {
            }
            internal bool IsAtOrigin(Connector connector)
            {
                // Origin is used as a direction: it is normalized and compared with the
                // connector's Z axis under a tolerance from the table, so its length does not
                // affect the result.
                return RevitExtensions.IsParallelTo(connector.CoordinateSystem.BasisZ, Origin.Normalize(), ConstantTable.ReadDouble(78572));
            }
        }
        private sealed class ConnectorHostMatcher
        {
            public Element HostElement;
            public ConnectorHostMatcher()
            {
            }
            internal bool IsHostedBy(Connector connector)
            {
                // A null connector, no connected connector or no owner all yield null, which never
                // equals HostElement.Id, so the predicate returns false in those cases.
                return (connector == null ? null : RevitExtensions.FindConnectedConnector(connector))?.Owner?.Id == HostElement.Id;
            }
        }
        private sealed class NameLookupContext
        {
            public FabricationConfiguration Configuration;
            public NameLookupContext()
            {
            }
            /// <summary>
            /// Maps a layout index of the fabrication configuration to its name, for use in Select
            /// over an index range.
            /// </summary>
            internal string GetPartName(int index)
            {
                return Configuration.GetLayoutName(index);
            }
        }
        private sealed class AlternateNameContext
        {
            public FabricationConfiguration Configuration;
            public AlternateNameContext()
            {
            }
            /// <summary>
            /// Maps a condition index of the fabrication configuration to its name.
            /// </summary>
            internal string GetPartLabel(int index)
            {
                return Configuration.GetConditionName(index);
            }
        }
        private sealed class ButtonConditionContext
        {
            public FabricationServiceButton ServiceButton;
            public ButtonConditionContext()
            {
            }
            /// <summary>
            /// Asks the service button whether the given condition index needs final confirmation.
            /// </summary>
            internal bool HasCondition(int condition)
            {
                return ServiceButton.GetNeedsFinalComfirmation(condition);
            }
        }
        private sealed class ButtonFilterContext
        {
            public ActivationState Conditions;
            public ButtonFilterContext()
            {
            }
            /// <summary>
            /// Lists condition names of one service button; a button whose ConditionCount equals
            /// the table value gets a single label from GetButtonLabel instead.
            /// </summary>
            internal IEnumerable<string> GetConditionNames(FabricationServiceButton serviceButton)
            {
                var capture = new RevitExtensions.ServiceButtonCapture();
                capture.ServiceButton = serviceButton;
                if (capture.ServiceButton.ConditionCount == ConstantTable.ReadInt32(78580))
                {
                    return new[] { RevitExtensions.GetButtonLabel(capture.ServiceButton, Conditions) };
                }
                // Indices run from the table start value for ConditionCount items; only those
                // passing IsConditionApplicable are mapped to names.
                return Enumerable.Range(ConstantTable.ReadInt32(78584), capture.ServiceButton.ConditionCount)
                                    .Where(capture.IsConditionApplicable)
                                    .Select(capture.ServiceButton.GetConditionName);
            }
        }
        private sealed class ServiceButtonCapture
        {
            public FabricationServiceButton ServiceButton;
            public ServiceButtonCapture()
            {
            }
            internal bool IsConditionApplicable(int condition)
            {
                return ServiceButton.GetNeedsFinalComfirmation(condition);
            }
        }
        private sealed class ServiceButtonResolver
        {
            public ActivationState Conditions;
            public string ConditionKey;
            public ServiceButtonResolver()
            {
            }
            /// <summary>
            /// Finds a button and condition index whose name contains ConditionKey; when nothing
            /// matches, FirstOrDefault returns the default tuple (null, 0).
            /// </summary>
            internal (FabricationServiceButton, int) FindMatchingButton(FabricationServiceButton serviceButton)
            {
                var builder = new RevitExtensions.ServiceButtonPairBuilder();
                builder.Parent = this;
                builder.ServiceButton = serviceButton;
                // Buttons whose ConditionCount equals the table value are checked through their
                // label, returning the button or null together with a fixed index from the table.
                if (builder.ServiceButton.ConditionCount == ConstantTable.ReadInt32(78588))
                {
                    return (StringExtensions.ContainsInvariant(RevitExtensions.GetButtonLabel(builder.ServiceButton, Conditions), ConditionKey) ? builder.ServiceButton : null, ConstantTable.ReadInt32(78592));
                }
                // For other buttons each index must both need final confirmation and have a name
                // containing ConditionKey; the first such pair wins.
                return Enumerable.Range(ConstantTable.ReadInt32(78596), builder.ServiceButton.ConditionCount)
                                    .Where(builder.HasMatchingCondition)
                                    .Where(builder.IsConditionValid)
                                    .Select(builder.ToButtonTuple)
                                    .FirstOrDefault();
            }
        }
        private sealed class ServiceButtonPairBuilder
        {
            public FabricationServiceButton ServiceButton;
            /// <summary>
            /// Back-reference supplying ConditionKey; it must be assigned before IsConditionValid
            /// is called.
            /// </summary>
            public RevitExtensions.ServiceButtonResolver Parent;
            public ServiceButtonPairBuilder()
            {
            }
            internal bool HasMatchingCondition(int condition)
            {
                return ServiceButton.GetNeedsFinalComfirmation(condition);
            }
            internal bool IsConditionValid(int condition)
            {
                return StringExtensions.ContainsInvariant(ServiceButton.GetConditionName(condition), Parent.ConditionKey);
            }
            internal (FabricationServiceButton, int) ToButtonTuple(int condition)
            {
                return (ServiceButton, condition);
            }
        }
        private sealed class DimensionDefinitionMatcher
        {
            public int Index;
            public DimensionDefinitionMatcher()
            {
            }
            /// <summary>
            /// Matches dimension definitions whose name contains a prefix followed by a letter
            /// chosen by Index.
            /// </summary>
            internal bool MatchesDimensionName(FabricationDimensionDefinition definition)
            {
                string dimensionName = definition.Name;
                string prefix = ParameterIds.ReadString(242150);
                // The letter is a base character code from the table shifted by Index, so Index 0
                // gives the base character and Index 1 the next one; Convert.ToChar throws
                // OverflowException outside 0 to 65535.
                char letter = Convert.ToChar(ConstantTable.ReadInt32(78600) + Index);
                return StringExtensions.ContainsInvariant(dimensionName, prefix + letter.ToString());
            }
        }
        private sealed class ElementBoundsContext
        {
            public View ActiveView;
            public ElementBoundsContext()
            {
            }
            /// <summary>
            /// Resolves the id through the active view's own document.
            /// </summary>
            internal Element GetViewElement(ElementId elementId)
            {
                return ActiveView.Document.GetElement(elementId);
            }
            internal ElementGeometry GetCoordinateTransform(Element element)
            {
                // Builds the geometry context for the element in ActiveView, passing a flag from
                // the constant table.
                return RevitExtensions.CreateViewContext(element, ActiveView, ConstantTable.ReadInt32(78604) != 0);
            }
        }
        private sealed class PointToXyzConverter
        {
            public ElementGeometry Transform;
            public PointToXyzConverter()
            {
            }
            /// <summary>
            /// Maps a point's coordinate through Transform, which must be set beforehand.
            /// </summary>
            internal XYZ TransformPoint(Point point)
            {
                return Transform.ToWorld(point.Coord);
            }
        }
        private sealed partial class LineProjection
        {
            /// <summary>
            /// Line held for projection; it must be assigned before use.
            /// </summary>
            public Line Line;
            public LineProjection()
            {
            }
        }
    }
}
