/*
 * Supplies the small callbacks the sleeve builder hands to LINQ and collection helpers:
 * host-element collection, element tests, link resolution, and a two-level grouping of sleeve
 * placements, first by formatted pass-through direction and then by placement name. Several
 * DelegateCache methods build a delegate from Instance on first use, store it in a field and reuse
 * it afterwards. The nested context classes each hold the captured state of one lambda, such as a
 * host instance, an expected value or a configuration, so their methods can run as predicates
 * inside Any. Many yes/no answers come from ConstantTable entries rather than from their
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        internal sealed partial class DelegateCache
        {
            internal IEnumerable<Element> GetSleeveHostElements(Document doc)
            {
                // Starting from an empty array keeps the chain uniform. The four GetElementsOfType
                // calls run as soon as this method is called. Their results are walked lazily, in
                // the order walls, wall foundations, floors, face walls, when the returned
                // sequence is enumerated.
                return Array.Empty<Element>()
                    .Concat(GetElementsOfType<Wall>(doc))
                    .Concat(GetElementsOfType<WallFoundation>(doc))
                    .Concat(GetElementsOfType<Floor>(doc))
                    .Concat(GetElementsOfType<FaceWall>(doc));
            }

            internal bool IsSleeveInstance(Element element)
            {
                // Family instances are judged by the option on their symbol. Any other element
                // gets table entry 70776, where non-zero means true.
                if (element is FamilyInstance instance)
                {
                    return IsSymbolOptionEnabled(instance.Symbol);
                }
                return ConstantTable.ReadInt32(70776) != 0;
            }

            internal bool IsSleeveCandidate(Element element)
            {
                return RevitExtensions.IsSleeveCandidate(element);
            }

            internal bool CanHostSleeve(Element element)
            {
                // The element is never inspected; this and the next two tests depend only on their
                // table entries.
                return ConstantTable.ReadInt32(70780) != 0;
            }

            internal bool IsFaceWallHost(Element element)
            {
                return ConstantTable.ReadInt32(70784) != 0;
            }

            internal bool IsFaceHitValid(Reference reference, XYZ point)
            {
                return ConstantTable.ReadInt32(70788) != 0;
            }

            internal Element ResolveLinkedElement((RevitLinkInstance HostLinkInstance, ElementId host) linkedHost)
            {
                // The link instance is first mapped through InstanceHolder203, and the host id is
                // then looked up in what that returns.
                return InstanceHolder203.Invoke(linkedHost.HostLinkInstance).GetElement(linkedHost.host);
            }

            internal string PassThroughString(string name)
            {
                return name;
            }

            internal Level GetElementLevel(Element element)
            {
                return RevitExtensions.GetLevel(element);
            }

            internal ElementId GetLevelId(Level level)
            {
                return level.Id;
            }

            internal ElementId GetTypeIdOfDefinition(SleevePlacement placement)
            {
                return CertificateStore.Invoke(TypeDuplicator.Invoke(placement)).Id;
            }

            internal Dictionary<string, SleevePlacement[]> GroupByKeyName(KeyValuePair<ElementId, SleevePlacement[]> level)
            {
                var value = level.Value;
                // The delegate is built once from Instance.GetElementName and cached in
                // ConnectorPairNameSelector, so it stays bound to Instance rather than the current
                // object.
                var func = ConnectorPairNameSelector;
                if (func == null)
                {
                    func = Instance.GetElementName;
                    ConnectorPairNameSelector = func;
                }
                // Only the placements of this level entry are grouped; the key is ignored.
                // Placements whose formatted pass-through directions are equal land in the same
                // array.
                return CollectionHelper.ToGroupedDictionary(value, func);
            }

            internal string GetElementName(SleevePlacement placement)
            {
                return FormatCoordinates(placement.PassThroughDirection);
            }

            internal IEnumerable<Dictionary<string, SleevePlacement[]>> SelectGroups(Dictionary<string, SleevePlacement[]> grouped)
            {
                var func = GroupSelector;
                if (func == null)
                {
                    func = Instance.ConvertToNameDictionary;
                    GroupSelector = func;
                }
                // Each direction group becomes a dictionary keyed by placement name, giving
                // direction, then name, then placements. Select is deferred, so the inner grouping
                // runs only when the result is enumerated.
                return grouped.Select(func);
            }

            internal Dictionary<string, SleevePlacement[]> ConvertToNameDictionary(KeyValuePair<string, SleevePlacement[]> group)
            {
                var value = group.Value;
                var func = ConnectorPairKeySelector;
                if (func == null)
                {
                    func = Instance.GetSleevePlacementName;
                    ConnectorPairKeySelector = func;
                }
                return CollectionHelper.ToGroupedDictionary(value, func);
            }

            internal string GetSleevePlacementName(SleevePlacement placement)
            {
                var definition = IronRelay.Invoke(placement);
                // A null definition and a null name both fall back to the empty string. Such
                // placements share one group key instead of producing a null dictionary key.
                var name = definition == null ? null : ObjectHolder089.Get(definition);
                if (name == null)
                {
                    name = "";
                }
                return name;
            }

            internal IEnumerable<Dictionary<string, SleevePlacement[]>> AsGroupSequence(IEnumerable<Dictionary<string, SleevePlacement[]>> groups)
            {
                // Returns its argument unchanged, only retyped as a sequence.
                return groups;
            }

            internal IEnumerable<KeyValuePair<string, SleevePlacement[]>> AsPairSequence(Dictionary<string, SleevePlacement[]> groups)
            {
                return groups;
            }

            internal IEnumerable<PlanarFace> GetPlanarFaces(Solid solid)
            {
                // Non-planar faces are dropped, so a solid with only curved faces yields an empty
                // sequence.
                return solid.Faces.OfType<PlanarFace>();
            }

            internal double GetFaceArea(SleevePlacement placement)
            {
                // This and GetOwningElement both start from ConnectorFinder's result for the same
                // placement.
                return AreaReader.Invoke(ConnectorFinder.Invoke(placement));
            }

            internal Element GetOwningElement(SleevePlacement placement)
            {
                return SingletonHolder91.Invoke(ConnectorFinder.Invoke(placement));
            }

            internal double GetPointX(XYZ p)
            {
                return SingletonHolder0973.Invoke(p);
            }

            internal double GetPointY(XYZ p)
            {
                return Holder0624.Invoke(p);
            }

            internal XYZ CopyPoint(XYZ p)
            {
                return Holder222.Get(p);
            }
        }

        private sealed class SleeveInstanceContext
        {
            /// <summary>
            /// Target of every parameter parse and write below; it must be set before any method
            /// here runs.
            /// </summary>
            public FamilyInstance HostInstance;

            internal double GetParameterValue(string text)
            {
                // The text is parsed against the host instance's document together with the value
                // from InstanceHolder242.
                return RevitExtensions.ParseDisplayValue(text, HostInstance.Document, InstanceHolder242.Get());
            }

            internal bool HasMatchingValue(string names, double expectedValue)
            {
                var matcher = new DoubleParameterMatcher();
                matcher.Owner = this;
                matcher.ExpectedValue = expectedValue;
                // Any stops at the first name whose write succeeds, so later names are not tried.
                // An empty name list gives false.
                return YieldLabels(names).Any(matcher.MatchesDoubleValue);
            }

            internal bool HasMatchingText(string names, string expectedText)
            {
                var matcher = new StringParameterMatcher();
                matcher.Owner = this;
                matcher.ExpectedText = expectedText;
                return YieldLabels(names).Any(matcher.MatchesTextValue);
            }
        }

        private sealed class HeightSelectionContext
        {
            public double MinimumValue;

            internal bool IsAtLeastMinimum(double? value)
            {
                var minimum = MinimumValue;
                // The flag is 1 when value is below MinimumValue and 0 otherwise, and the result
                // is true only when that flag equals table entry 70796 and value is present.
                // Example: value 2.0 with minimum 3.0 gives flag 1, so the result is true only if
                // the entry holds 1. A null value always gives false.
                return ((!(value.GetValueOrDefault() >= minimum) ? 1 : 0) == ConstantTable.ReadInt32(70796)) & value.HasValue;
            }
        }

        private sealed class DoubleParameterMatcher
        {
            public double ExpectedValue;
            public SleeveInstanceContext Owner;

            internal bool MatchesDoubleValue(string parameterName)
            {
                // Writes ExpectedValue to the named parameter of the owner's host instance and
                // returns whether that write succeeded. The flag comes from entry 70800. The scope
                // comes from entry 70804, narrowed to a byte before the enum cast.
                return RevitExtensions.TrySetParameterValue(Owner.HostInstance
                                                          , parameterName
                                                          , (object)ExpectedValue
                                                          , ConstantTable.ReadInt32(70800) != 0
                                                          , (ParameterScope)(byte)ConstantTable.ReadInt32(70804));
            }
        }

        private sealed class StringParameterMatcher
        {
            public string ExpectedText;
            public SleeveInstanceContext Owner;

            internal bool MatchesTextValue(string parameterName)
            {
                // Same write as the double matcher, but with ExpectedText and entries 70808 and
                // 70812.
                return RevitExtensions.TrySetParameterValue(Owner.HostInstance
                                                          , parameterName
                                                          , ExpectedText
                                                          , ConstantTable.ReadInt32(70808) != 0
                                                          , (ParameterScope)(byte)ConstantTable.ReadInt32(70812));
            }
        }

        private sealed class StatusFilterContext
        {
            public bool ExcludeNonSleeveFamilies;

            internal bool MatchesSymbol(FamilySymbol symbol)
            {
                // With exclusion off, a symbol matches when HasSleeveSizeRule accepts it. With it
                // on, only the symbol's option decides.
                if (!ExcludeNonSleeveFamilies)
                {
                    return HasSleeveSizeRule(symbol);
                }
                return IsSymbolOptionEnabled(symbol);
            }
        }

        private sealed class SleeveSearchContext
        {
            public SleevesConfigurationData Configuration2;

            internal bool MatchesLinkEntry(KeyValuePair<string, (RevitLinkInstance, Document)> linkEntry)
            {
                var matcher = new LinkNameMatcher();
                matcher.LinkEntry = linkEntry;
                // True when any name from SingletonHolder0833 for the configuration contains this
                // link's key. A fresh LinkNameMatcher captures the entry on each call.
                return SingletonHolder0833.Invoke(Configuration2).Any(matcher.MatchesLinkName);
            }
        }

        private sealed class LinkNameMatcher
        {
            public KeyValuePair<string, (RevitLinkInstance, Document)> LinkEntry;

            internal bool MatchesLinkName(string name)
            {
                return StringExtensions.ContainsInvariant(name, LinkEntry.Key);
            }
        }

        private sealed class ElementPredicateHolder
        {
            public Func<Element, bool> Predicate;

            internal bool Evaluate(Element element)
            {
                // Predicate must be set before this is called, or invoking the null delegate
                // throws.
                return Predicate(element);
            }
        }

        private sealed class ChainedFilterLink
        {
            public SleevePlacementDefinition Definition;
            public Func<Element, bool> Predicate;

            internal bool MatchesDefinition(Element element)
            {
                // When the predicate rejects the element, the matcher from Holder1073 for the
                // definition decides. When it accepts, table entry 70816 answers.
                if (!Predicate(element))
                {
                    return Holder1073.Invoke(Definition).Matches(element);
                }
                return ConstantTable.ReadInt32(70816) != 0;
            }
        }

        private sealed partial class ElementBuffer
        {
            public Document Document;
            public bool UseSleeveDefinitions;
            public SleevesConfigurationData Configuration;
            public List<Element> Candidates;
            public Func<Reference, (RevitLinkInstance, ElementId)> ResolveLink;
            public Func<Element, bool> Predicate;

            internal (RevitLinkInstance, ElementId) ResolveLinkReference(Reference reference)
            {
                // The as-cast leaves the first item null when the reference's element is not a
                // link instance. The id comes from SingletonHolder0223 either way.
                return (Document.GetElement(reference) as RevitLinkInstance, SingletonHolder0223.Invoke(reference));
            }

            internal bool HasSleeveDefinition(Element element)
            {
                // The closure is built on both paths but used only when UseSleeveDefinitions is
                // set; otherwise table entry 70820 answers.
                var closure = new ElementTargetClosure();
                closure.TargetElement = element;
                if (UseSleeveDefinitions)
                {
                    // Any configured definition matching the element makes this true; none gives
                    // false.
                    return SharedHolder128.Invoke(Configuration).Any(closure.MatchesTarget);
                }
                return ConstantTable.ReadInt32(70820) != 0;
            }
        }
    }
}
