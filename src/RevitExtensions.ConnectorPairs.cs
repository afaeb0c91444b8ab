/*
 * Extension methods that locate connectors on Revit elements and derive results from them.
 * TryGetConnectorPair is the core: it picks two connectors through a cascade of strategies chosen
 * by connector count, whether the element is a fabrication part and whether that part is straight,
 * whether a view is available, and finally by ordering, pairing or primary/secondary roles.
 * GetOppositeConnector and GetConnectionPoint build on that pair, and the pair search in turn
 * calls FindMatchingConnector for bent fabrication parts. The remaining members test an element's
 * category for center-line membership or hidden state.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Both outs start null, and each branch sets only the ones it finds, so an early return
        /// leaves the rest null. Several results come straight from the constant table, so callers
        /// should check the returned flag rather than infer success from non-null outs.
        /// </summary>
        public static bool TryGetConnectorPair(this Element element, out Connector first, out Connector second, View view = null)
        {
            first = null;
            second = null;
            // The connectors are materialised once, before element is checked for null, and every
            // later strategy indexes or filters this same array.
            Connector[] connectors = GetConnectors(element).ToArray();
            if (element == null || CollectionHelper.IsNullOrEmpty(connectors))
            {
                return ConstantTable.ReadInt32(41184) != 0;
            }
            // The first two branches compare the connector count with fixed counts from the table
            // and take the connectors at the ends of the array.
            if (ConnectorArrayLength.GetLength(connectors) == ConstantTable.ReadInt32(41188))
            {
                first = connectors.First();
                return ConstantTable.ReadInt32(41192) != 0;
            }
            else if (ConnectorArrayLength.GetLength(connectors) == ConstantTable.ReadInt32(41196))
            {
                first = connectors.First();
                second = connectors.Last();
                // When first is set, success is simply whether second is also set; only a missing
                // first falls back to the table flag.
                return first != null ? second != null : ConstantTable.ReadInt32(41200) != 0;
            }
            else
            {
                FabricationPart fabricationPart = FabricationLookup.AsFabricationPart(element);
                if (fabricationPart != null)
                {
                    // A straight fabrication part takes its two connectors from fixed positions in
                    // the array.
                    if (SingletonHolder804.IsStraight(fabricationPart))
                    {
                        first = connectors[ConstantTable.ReadInt32(41204)];
                        second = connectors[ConstantTable.ReadInt32(41208)];
                    }
                    else if (view != null || (view = ResourceSource.ActiveView) != null)
                    {
                        // The view is only tested to pick this branch and is not used inside it.
                        // For each connected connector, the element is searched for a matching
                        // connector; later hits overwrite earlier ones, so the last connected
                        // connector with a match wins.
                        foreach (Connector connector in connectors.Where(DelegateCache.Instance.IsConnectorConnected))
                        {
                            Connector match = FindMatchingConnector(element, connector, ConstantTable.ReadInt32(41212) != 0);
                            if (match != null)
                            {
                                first = connector;
                                second = match;
                            }
                        }

                    }
                    else
                    {
                        // With no view available, the connector info roles decide: a primary
                        // connector becomes first and a secondary one becomes second, and a later
                        // connector with the same role replaces the earlier one.
                        for (int i = ConstantTable.ReadInt32(41216); i < ConnectorArrayLength.GetLength(connectors); i += ConstantTable.ReadInt32(41220))
                        {
                            Connector connector = connectors[i];
                            MEPConnectorInfo info = Token114.GetConnectorInfo(connector);
                            if (info != null)
                            {
                                if (SharedHolder129.IsPrimary(info))
                                {
                                    first = connector;
                                }
                                else if (SingletonHolder0494.IsSecondary(info))
                                {
                                    second = connector;
                                }
                            }
                        }
                    }
                    return first != null ? second != null : ConstantTable.ReadInt32(41224) != 0;
                }
                // Non-fabrication elements first try connectors that pass the kind and eligibility
                // filters, ordered by the sequence key, so the pair follows that key rather than
                // the element's own enumeration order.
                Connector[] orderedConnectors = connectors.Where(DelegateCache.Instance.IsConnectorOfKind).Where(DelegateCache.Instance.IsConnectorEligible).OrderBy(DelegateCache.Instance.GetConnectorSequence).ToArray<Connector>();
                if (ConnectorArrayLength.GetLength(orderedConnectors) < ConstantTable.ReadInt32(41228))
                {
                    return ConstantTable.ReadInt32(41232) != 0;
                }
                if (ConnectorArrayLength.GetLength(orderedConnectors) >= ConstantTable.ReadInt32(41236))
                {
                    first = orderedConnectors[ConstantTable.ReadInt32(41240)];
                    second = orderedConnectors[ConstantTable.ReadInt32(41244)];
                }
                // Success here needs both connectors and a minimum count of ordered connectors;
                // otherwise the search continues with the other strategies.
                if (first != null && second != null && ConnectorArrayLength.GetLength(orderedConnectors) >= ConstantTable.ReadInt32(41248))
                {
                    return ConstantTable.ReadInt32(41252) != 0;
                }
                // System connectors are split into fixed-size groups and only groups whose members
                // count as paired are kept; the next branch runs when exactly the expected number
                // of such groups remains.
                IList<Connector>[] pairs = QueryHelpers.Chunk(connectors.Where(DelegateCache.Instance.IsConnectorOfSystem), ConstantTable.ReadInt32(41256)).Where(DelegateCache.Instance.AreConnectorsPaired).ToArray<IList<Connector>>();
                if (ConnectorListArrayLengthReader.GetLength(pairs) == ConstantTable.ReadInt32(41260))
                {
                    // The ids of one connector from each group decide which of the two assignments
                    // below is used, so which connector becomes first depends on the ids rather
                    // than on group order.
                    if (ConnectorIdReader.GetId(InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41264)], ConstantTable.ReadInt32(41268))) < ConnectorIdReader.GetId(InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41272)], ConstantTable.ReadInt32(41276))))
                    {
                        first = InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41280)], ConstantTable.ReadInt32(41284));
                        second = InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41288)], ConstantTable.ReadInt32(41292));
                        return ConstantTable.ReadInt32(41296) != 0;
                    }
                    first = InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41300)], ConstantTable.ReadInt32(41304));
                    second = InstanceHolder294.GetItem(pairs[ConstantTable.ReadInt32(41308)], ConstantTable.ReadInt32(41312));
                    return ConstantTable.ReadInt32(41316) != 0;
                }
                // Last resort: circuit connectors are classified by primary or secondary role in
                // the same way as the fabrication fallback.
                foreach (Connector connector in connectors.Where(DelegateCache.Instance.IsConnectorCircuit))
                {
                    MEPConnectorInfo info = Token114.GetConnectorInfo(connector);
                    if (info != null)
                    {
                        if (SharedHolder129.IsPrimary(info))
                        {
                            first = connector;
                        }
                        else if (SingletonHolder0494.IsSecondary(info))
                        {
                            second = connector;
                        }
                    }
                }
                if (first != null && second != null)
                {
                    // Even with both connectors found, the flag depends on whether the ordered
                    // count from the earlier filter stays below a threshold.
                    return ((ConnectorArrayLength.GetLength(orderedConnectors) < ConstantTable.ReadInt32(41320)) ? 1 : 0) == ConstantTable.ReadInt32(41324);
                }
                return ConstantTable.ReadInt32(41328) != 0;
            }
        }
        public static IEnumerable<Connector> EnumerateConnectors(this Element element, View view = null)
        {
            // The enumerator is built with a start state from the table, and the element and view
            // are set afterwards, so enumeration works on whatever they hold when it begins.
            return new RevitExtensions.ConnectorEnumerator(ConstantTable.ReadInt32(41332))
            {
                SourceElement = element,
                SourceView = view
            };
        }
        public static Connector GetOppositeConnector(this Element element, Connector connector, View view = null)
        {
            Connector first, second;
            // Returns null for a null input or a failed pair lookup. Otherwise, with pair (A id 5,
            // B id 9), passing B returns A and passing A returns B; a connector that is in neither
            // slot also gets A.
            return element == null || connector == null || !element.TryGetConnectorPair(out first, out second, view ?? ResourceSource.ActiveView) ? null : (ConnectorIdReader.GetId(connector) != ConnectorIdReader.GetId(first) ? first : second);
        }

        public static Connector FindMatchingConnector(this Element element, Connector connector, bool strict = false)
        {
            RevitExtensions.ConnectorMatchFilter filter = new RevitExtensions.ConnectorMatchFilter { OtherConnector = connector };
            Connector[] candidates = GetConnectors(element).Where(filter.IsSameConnectorType).ToArray();
            // Candidates are the element's connectors of the same type as the given one; the
            // starting value is kept when the candidate count fits neither branch.
            Connector match = alleBex.ConnectorHolder.Connector;
            if (ConnectorArrayLength.GetLength(candidates) == ConstantTable.ReadInt32(41336))
            {
                match = candidates.First();
            }
            else if (ConnectorArrayLength.GetLength(candidates) > ConstantTable.ReadInt32(41340))
            {
                // With several candidates, the one at the given connector's normalised origin is
                // preferred. If none is there, strict mode keeps the missing match, while the
                // default falls back to the first candidate.
                RevitExtensions.ConnectorOriginFilter originFilter = new RevitExtensions.ConnectorOriginFilter { Origin = InstanceHolder0911.Normalize(InstanceHolder0574.GetOrigin(filter.OtherConnector)) };
                match = candidates.FirstOrDefault(originFilter.IsAtOrigin);
                if (match == null && !strict)
                {
                    match = candidates.First();
                }
            }
            return match;
        }

        public static Connector GetConnectorToElement(this Element element, Element other)
        {
            // The matcher holds the other element; the result is the first connector of this
            // element that it reports as hosted by that element, or null if either element is
            // null.
            RevitExtensions.ConnectorHostMatcher matcher = new RevitExtensions.ConnectorHostMatcher { HostElement = other };
            if (element == null || matcher.HostElement == null)
            {
                return null;
            }
            return GetConnectors(element).FirstOrDefault(matcher.IsHostedBy);
        }

        public static XYZ GetConnectionPoint(this Element element, View view = null)
        {
            // On a failed lookup, the origin of first is returned as the failed search left it.
            if (!RevitExtensions.TryGetConnectorPair(element, out Connector first, out Connector second, view ?? ResourceSource.ActiveView))
            {
                return InstanceHolder0425.GetOrigin(first);
            }
            // Otherwise the two origins are added and the sum is scaled by a factor read from the
            // table.
            return IResourcePack.Multiply(SingletonHolder1336.Add(InstanceHolder0425.GetOrigin(first), InstanceHolder0425.GetOrigin(second)), ConstantTable.ReadDouble(41344));
        }

        public static System.Collections.Generic.HashSet<Autodesk.Revit.DB.BuiltInCategory> CenterLineCategories
        {
            get
            {
                // The getter returns OtherCategories as is, so changes made through it affect that
                // set.
                return OtherCategories;
            }
        }
        public static bool IsCenterLine(this Element element)
        {
            // The category set comes from InstanceHolder012.GetCategories() on each call, and the
            // element's category is looked up in it.
            return ContextHolder013.Contains(InstanceHolder012.GetCategories(), GetCategory(element));
        }

        public static bool IsCategoryHidden(this Element element)
        {
            if (element == null)
            {
                return ConstantTable.ReadInt32(41352) != 0;
            }
            Category category = InstanceHolder0619.GetCategory(element);
            bool? isHidden = default;
            // An element without a category leaves the nullable reset, so it never counts as
            // hidden.
            if (category == null)
            {
                NullableBoolResetter.ResetNullableBool(ref isHidden);
            }
            else
            {
                isHidden = StaticInstanceHolder070.IsHidden(category);
            }
            bool expected = ConstantTable.ReadInt32(41356) != 0;
            // The non-short-circuit & evaluates both calls. The result holds only when the
            // nullable has a value and that value equals the expected flag from the table.
            return NullableBoolReader.GetValueOrDefault(ref isHidden) == expected & InstanceHolder1177.HasValue(ref isHidden);
        }
    }
}
