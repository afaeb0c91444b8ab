/*
 * Helpers for building sleeves, plus two hand-written lazy string sequences and a cache of
 * reusable delegates. The static helpers pass a sleeve item through three calls against the group
 * and list, format a point through a string read by id, and fetch a connector, line or face-plane
 * pair from Revit geometry. FamilySizeIterator and CharRangeIterator each act as both the sequence
 * and its enumerator: the first GetEnumerator call on the creating thread reuses the object, and
 * any other call builds a fresh one. DelegateCache holds static delegate fields that point at
 * methods of its single Instance, and some of them are filled on first use.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// Passes the item's Sleeve to three calls in turn: first with the group's
        /// BoxOutDefinition, then with the list box's Sleeves, then with the group's SleeveList.
        /// </summary>
        private static void SyncConnectorState(ref BoxOutSleeveGroup boxOutGroup, ref SleeveListBox sleeveListBox, ref SleeveItemBox sleeveItemBox)
        {
            ClipboardAdapter.Invoke(sleeveItemBox.Sleeve, boxOutGroup.BoxOutDefinition);
            ValueWriter.Invoke(sleeveListBox.Sleeves, sleeveItemBox.Sleeve);
            Holder352.Invoke(boxOutGroup.SleeveList, sleeveItemBox.Sleeve);
        }

        internal static string FormatCoordinates(XYZ point)
        {
            // The format string is read from ParameterIds by id, and three values taken from the
            // same point fill its slots.
            return Holder0287.Call(ParameterIds.ReadString(35457), SingletonHolder0973.Invoke(point), Holder0624.Invoke(point), InstanceHolder1324.Invoke(point));
        }

        internal static (Line, double, double) ExtractConnectorLine(SleevePlacement placement)
        {
            // ConnectorFinder is run twice on the same placement, once for each of the two numbers
            // returned beside PassThroughLine.
            return (placement.PassThroughLine, StaticHolder1353.Invoke(ConnectorFinder.Invoke(placement)), Holder0113.Invoke(ConnectorFinder.Invoke(placement)));
        }

        internal static Transform GetConnectorTransform(Element targetElement, XYZ location)
        {
            ConnectorFilter filter = new ConnectorFilter();
            filter.Location = location;
            // The empty ConnectorType array is passed with no types listed. First throws
            // InvalidOperationException when no connector passes filter.MatchesConnector for the
            // given location.
            return InstanceHolder0574.Invoke(RevitExtensions.GetConnectors(targetElement, Array.Empty<ConnectorType>()).First(new Func<Connector, bool>(filter.MatchesConnector)));
        }

        private static (PlanarFace, Plane) PairFaceWithPlane(PlanarFace face, XYZ origin, ref OffsetHolder offsetHolder)
        {
            // The plane is built from a value taken from the face and a point derived from origin,
            // with that face value combined with offsetHolder.Offset.
            return (face, InstanceHolder845.Call(CurrencyRates2.Invoke(face), SingletonHolder1336.Call(origin, Holder0707.Call(CurrencyRates2.Invoke(face), offsetHolder.Offset))));
        }

        /// <summary>
        /// The cells of one column of a size table, read lazily row by row.
        /// </summary>
        private static IEnumerable<string> GetSizeTableColumn(FamilySizeTable sizeTable, int column)
        {
            return new FamilySizeIterator(ConstantTable.ReadInt32(70700)) { SizeTable = sizeTable, Column = column };
        }

        /// <summary>
        /// A state machine that yields one size-table cell per row for a fixed column. The public
        /// fields carry the arguments, and GetEnumerator copies them into private fields, so each
        /// enumerator keeps the values it had when it was handed out.
        /// </summary>
        private sealed class FamilySizeIterator : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Chooses which branch MoveNext runs next. Its values come from ConstantTable, apart
            /// from the literal 0 that means the first step.
            /// </summary>
            private int state;
            private string current;
            /// <summary>
            /// The id of the thread that built the object, taken from Holder15. GetEnumerator
            /// reuses this object only when called on the same thread.
            /// </summary>
            private int initialThreadId;
            private FamilySizeTable sizeTable;
            public FamilySizeTable SizeTable;
            private int column;
            public int Column;
            /// <summary>
            /// The current row. It is set on the first step and advanced by a table-read step on
            /// each later one.
            /// </summary>
            private int index;

            public FamilySizeIterator(int state)
            {
                this.state = state;
                initialThreadId = Holder15.Call();
            }

            void IDisposable.Dispose()
            {
            }

            bool IEnumerator.MoveNext()
            {
                int currentState = state;
                // The first call sets the starting row, a later call in the resume state moves the
                // row on, and any other state ends at once without touching the table.
                if (currentState == 0)
                {
                    state = ConstantTable.ReadInt32(70672);
                    index = ConstantTable.ReadInt32(70676);
                }
                else if (currentState == ConstantTable.ReadInt32(70664))
                {
                    state = ConstantTable.ReadInt32(70688);
                    index = index + ConstantTable.ReadInt32(70692);
                }
                else
                {
                    return ConstantTable.ReadInt32(70668) != 0;
                }

                // The row bound comes from the size table. When the row is still in range, the
                // cell at (index, column) becomes Current and the state is set so the next call
                // resumes.
                if (index < SingletonHolder1017.Invoke(sizeTable))
                {
                    current = FamilySizeReader.Invoke(sizeTable, index, column);
                    state = ConstantTable.ReadInt32(70680);
                    return ConstantTable.ReadInt32(70684) != 0;
                }
                return ConstantTable.ReadInt32(70696) != 0;
            }

            string IEnumerator<string>.Current
            {
                get
                {
                    return current;
                }
            }

            void IEnumerator.Reset()
            {
                // Rewinding is not supported. Calling GetEnumerator again gives a fresh pass
                // instead.
                throw SingletonHolder1033.Call();
            }

            object IEnumerator.Current
            {
                get
                {
                    return current;
                }
            }

            IEnumerator<string> IEnumerable<string>.GetEnumerator()
            {
                FamilySizeIterator iterator;
                if (state == ConstantTable.ReadInt32(70700) && initialThreadId == Holder15.Call())
                {
                    state = ConstantTable.ReadInt32(70704);
                    iterator = this;
                }
                else
                {
                    // Used when this object is already in use or is called from another thread, so
                    // two passes never share row or state.
                    iterator = new FamilySizeIterator(ConstantTable.ReadInt32(70708));
                }
                iterator.sizeTable = SizeTable;
                iterator.column = Column;
                return iterator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// A state machine that yields strings derived from Source: the source unchanged, and a
        /// version changed by Token137 using two characters read from the table.
        /// </summary>
        private sealed class CharRangeIterator : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
        {
            private int state;
            private string current;
            private int initialThreadId;
            private string source;
            public string Source;

            public CharRangeIterator(int state)
            {
                this.state = state;
                initialThreadId = Holder15.Call();
            }

            void IDisposable.Dispose()
            {
            }

            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = ConstantTable.ReadInt32(70716);
                        // The first step yields the source exactly as it was given, with no
                        // change.
                        current = source;
                        state = ConstantTable.ReadInt32(70720);
                        return ConstantTable.ReadInt32(70724) != 0;
                    case 1:
                        state = ConstantTable.ReadInt32(70728);
                        // Both characters handed to Token137 come from ConstantTable, and the
                        // source field itself is left as it was.
                        current = Token137.Invoke(source, (char)ConstantTable.ReadInt32(70732), (char)ConstantTable.ReadInt32(70736));
                        state = ConstantTable.ReadInt32(70740);
                        return ConstantTable.ReadInt32(70744) != 0;
                    case 2:
                        state = ConstantTable.ReadInt32(70748);
                        return ConstantTable.ReadInt32(70752) != 0;
                    default:
                        return ConstantTable.ReadInt32(70712) != 0;
                }
            }

            string IEnumerator<string>.Current
            {
                get
                {
                    return current;
                }
            }

            void IEnumerator.Reset()
            {
                throw SingletonHolder1033.Call();
            }

            object IEnumerator.Current
            {
                get
                {
                    return current;
                }
            }

            IEnumerator<string> IEnumerable<string>.GetEnumerator()
            {
                CharRangeIterator iterator;
                // This is the same reuse rule as FamilySizeIterator: the object is reused only in
                // its starting state and on the thread that built it. Otherwise a new iterator is
                // made and Source is copied into it.
                if (state == ConstantTable.ReadInt32(70756) && initialThreadId == Holder15.Call())
                {
                    state = ConstantTable.ReadInt32(70760);
                    iterator = this;
                }
                else
                {
                    iterator = new CharRangeIterator(ConstantTable.ReadInt32(70764));
                }
                iterator.source = Source;
                return iterator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<string>)this).GetEnumerator();
            }
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Static slots for delegates bound to methods of Instance. Code that uses them checks
            /// for null and fills them on first use, so one delegate object is shared across all
            /// later calls.
            /// </summary>
            public static Func<double, double> ScaleFunc;
            public static Func<double, double> IdentityFunc;
            public static Func<Family, IEnumerable<Element>> FamilyInstancesSelector;
            public static Func<FamilySymbol, string> SymbolNameSelector;
            public static Func<IGrouping<string, FamilySymbol>, string> GroupSymbolNameSelector;
            public static Func<FamilySymbol, string> SymbolLabelSelector;
            public static Func<string, string> NameSelector;
            public static Func<IGrouping<string, FamilySymbol>, string[]> GroupSortedNamesSelector;
            public static Func<KeyValuePair<string, (RevitLinkInstance, Document)>, Document> LinkedDocumentSelector;
            public static Func<Document, IEnumerable<Element>> DocumentElementsSelector;
            public static Predicate<Element> ElementPredicate;
            public static Predicate<Element> ElementMatchPredicate;
            public static Func<Element, bool> ElementFilter;
            public static Predicate<Element> ElementTestPredicate;
            public static Func<Reference, XYZ, bool> ReferenceProximityTest;
            public static Func<(RevitLinkInstance, ElementId), Element> LinkedElementResolver;
            public static Func<Element, bool> IsValidElement;
            public static Func<string, string> NameTransform;
            public static Func<Element, Level> ElementLevelSelector;
            public static Func<Level, ElementId> LevelIdSelector;
            public static Func<SleevePlacement, ElementId> ConnectorPairIdSelector;
            public static Func<SleevePlacement, string> ConnectorPairNameSelector;
            public static Func<KeyValuePair<ElementId, SleevePlacement[]>, Dictionary<string, SleevePlacement[]>> ConnectorGroupDictionaryMapper;
            public static Func<SleevePlacement, string> ConnectorPairKeySelector;
            public static Func<KeyValuePair<string, SleevePlacement[]>, Dictionary<string, SleevePlacement[]>> GroupSelector;
            public static Func<Dictionary<string, SleevePlacement[]>, IEnumerable<Dictionary<string, SleevePlacement[]>>> DictionaryWrapper;
            public static Func<IEnumerable<Dictionary<string, SleevePlacement[]>>, IEnumerable<Dictionary<string, SleevePlacement[]>>> DictionarySequenceTransform;
            public static Func<Dictionary<string, SleevePlacement[]>, IEnumerable<KeyValuePair<string, SleevePlacement[]>>> DictionaryEntrySelector;
            public static Func<Solid, IEnumerable<PlanarFace>> SolidFacesSelector;
            public static Func<SleevePlacement, double> ConnectorPairLengthSelector;
            public static Func<SleevePlacement, Element> ConnectorPairElementSelector;
            public static Func<XYZ, double> XyzXSelector;
            public static Func<XYZ, double> XyzYSelector;
            public static Func<XYZ, XYZ> XyzTransform;
            /// <summary>
            /// The single instance that the cached delegates are bound to, made by
            /// InstanceHolder326.
            /// </summary>
            public static readonly DelegateCache Instance = InstanceHolder326.Call();

            public DelegateCache()
            {
            }

            internal double InchesToFeet(double value)
            {
                // Divides by a double read from ConstantTable, not by a literal.
                return value / ConstantTable.ReadDouble(70768);
            }

            internal double Identity(double value)
            {
                return value;
            }

            internal IEnumerable<Element> GetFamilyInstances(Family family)
            {
                // The ids are resolved against ResourceSource.ActiveDocument, whatever document
                // the family belongs to.
                return RevitExtensions.ToElements(Holder0124.Invoke(family), ResourceSource.ActiveDocument);
            }

            internal string GetSymbolName(FamilySymbol symbol)
            {
                return DellHolder.Invoke(symbol);
            }

            internal string GetGroupName(IGrouping<string, FamilySymbol> group)
            {
                return Holder1078.Invoke(group);
            }

            internal string[] GetSortedSymbolNames(IGrouping<string, FamilySymbol> group)
            {
                // The label delegate is built once from Instance.GetSymbolLabel and kept in
                // SymbolLabelSelector for later calls.
                Func<FamilySymbol, string> labelSelector = SymbolLabelSelector;
                if (labelSelector == null)
                {
                    labelSelector = new Func<FamilySymbol, string>(Instance.GetSymbolLabel);
                    SymbolLabelSelector = labelSelector;
                }
                // Sorts by the label itself using the default string comparer. For example, labels
                // "B" and "A" give ["A", "B"]. ToArray runs the query at once, and an empty group
                // gives an empty array.
                return group.Select(labelSelector).OrderBy(NameSelector ?? (NameSelector = new Func<string, string>(Instance.PassThrough))).ToArray();
            }

            internal string GetSymbolLabel(FamilySymbol symbol)
            {
                return ElementTypeNameReader.Invoke(symbol);
            }

            internal string PassThrough(string source)
            {
                return source;
            }

            internal Document GetLinkedDocument(KeyValuePair<string, (RevitLinkInstance, Document)> linkEntry)
            {
                (RevitLinkInstance, Document) link = Holder050.Call(ref linkEntry);
                // Only the Document half of the pair from Holder050 is returned. The
                // RevitLinkInstance half is dropped.
                return link.Item2;
            }
        }
    }
}
