/*
 * Sizes and configures sleeve family instances and collects sleeve-related elements, symbols and
 * selections from Revit documents. Static hooks are shared by every builder: a status-selection
 * function passed to the selection helper, a callback run after parameters are written, and a
 * placement option flag. Each instance reads the linked documents of ResourceSource.Doc when it is
 * constructed. ApplySleeveParameters picks a preset size from a family size table, writes
 * dimension parameters derived from the placement, and then invokes the callback.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Sleeves;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// Static state is shared by all SleeveBuilder instances, so setting it through the
        /// properties below affects every builder.
        /// </summary>
        private static bool showPlaceAlignmentLockOption;
        private static Func<Document, string[]> getStatusSelections;

        /// <summary>
        /// When this is null, ApplySleeveParameters skips the callback because it uses a
        /// null-conditional invoke.
        /// </summary>
        private static Action<FamilyInstance, SleeveDimensions> afterParametersSet;

        /// <summary>
        /// Keyed by string; the reference is fixed once the constructor assigns it.
        /// </summary>
        readonly Dictionary<string, (RevitLinkInstance Link, Document Document)> linkedDocuments;
        private Level[] currentLevels;

        public SleeveBuilder()
        {
            // Links are read from ResourceSource.Doc, not from any document passed to the static
            // methods.
            linkedDocuments = ResourceSource.Doc.GetAllLinkedDocuments();
        }

        internal static bool ShowPlaceAlignmentLockOption { get => showPlaceAlignmentLockOption;
            set => showPlaceAlignmentLockOption = value;
        }

        internal static Func<Document, string[]> GetStatusSelections { get => getStatusSelections;
            set => getStatusSelections = value;
        }
        internal static Action<FamilyInstance, SleeveDimensions> AfterParametersSet { get => afterParametersSet; set => afterParametersSet = value; }

        public Dictionary<string, (RevitLinkInstance Link, Document Document)> LinkedDocuments { get => linkedDocuments; }
        internal Level[] CurrentLevels { get => currentLevels; set => currentLevels = value; }

        private static bool IsSymbolOptionEnabled(FamilySymbol fs) =>
            StringExtensions.IsEqualTo(
                fs.GetParameterValue<string>(ParameterIds.GetString(34673), null, (ParameterScope)(byte)ConstantTable.GetInt32(6048)),
                ParameterIds.GetString(34714));

        /// <summary>
        /// The second parameter is read only when the first matches the expected string; otherwise
        /// the result is a constant table entry converted to bool by comparing it with zero.
        /// </summary>
        private static bool HasSleeveSizeRule(FamilySymbol fs)
        {
            if (StringExtensions.IsEqualTo(
                fs.GetParameterValue<string>(ParameterIds.GetString(34673), null, (ParameterScope)(byte)ConstantTable.GetInt32(6052)),
                ParameterIds.GetString(34714)))
            {
                return StringExtensions.IsEqualTo(
                    fs.GetParameterValue<string>(ParameterIds.GetString(34737), null, (ParameterScope)(byte)ConstantTable.GetInt32(6056)),
                    ParameterIds.GetString(34774));
            }
            return ConstantTable.GetInt32(6060) != 0;
        }

        /// <summary>
        /// Reads the same parameter as IsSymbolOptionEnabled but with a different scope entry and a
        /// different expected string.
        /// </summary>
        internal static bool IsSleeveEnabled(FamilySymbol fs) =>
            StringExtensions.IsEqualTo(
                fs.GetParameterValue<string>(ParameterIds.GetString(34673), null, (ParameterScope)(byte)ConstantTable.GetInt32(6064)),
                ParameterIds.GetString(34789));

        private static void ApplySleeveParameters(FamilyInstance sleeve, SleevesConfigurationData sleeveData, SleeveDimensions placeOptions, bool skipAutoResize = false)
        {
            // placement drives most derived values; the seven numbers are used only in the resize
            // branch, except that placeOptions itself goes to the callback.
            placeOptions.Deconstruct(out SleevePlacement placement, out double myDheight, out double myDDepth, out double myDWidth, out double myDX, out double myDY, out double myDZ);

            // With skipAutoResize true, no size table is read and only the common parameters
            // written after this block are set.
            if (!skipAutoResize)
            {
                FamilySizeTableManager famTableManager = FamilySizeTableManager.GetFamilySizeTableManager(sleeve.Document, sleeve.Symbol.Family.Id);
                // safeSize is the minimum preset needed: myDZ scaled by a table factor plus
                // myDheight.
                double safeSize = myDZ * ConstantTable.GetDouble(6068) + myDheight;
                FamilySizeTable fsTable = famTableManager != null ? famTableManager.GetSizeTable(sleeve.GetTypeName()) : null;

                // If the type-named table is missing, a shared table is used when the family has
                // no manager; otherwise a second name built from the type name is tried.
                if (fsTable == null)
                {
                    if (famTableManager == null)
                    {
                        fsTable = FamilySizeTableHolder.SizeTable;
                    }
                    else
                    {
                        fsTable = famTableManager.GetSizeTable(SentinelHolder058.Call(sleeve.GetTypeName(), ParameterIds.GetString(34836)));
                    }
                }

                //round up to the preset sizes
                double[] presetSizes = fsTable != null
                    ? GetSizeTableColumn(fsTable, ConstantTable.GetInt32(6076)).Select(a => double.Parse(a)).Select(a => a).OrderBy(a => a).ToArray()
                    : DoubleArrayHolder.DoubleValues;

                double fittingSize;
                // A null or empty preset list falls back to a fixed table value instead of
                // searching.
                if (presetSizes == null || presetSizes.Length == 0)
                {
                    fittingSize = ConstantTable.GetDouble(6080);
                }
                else
                {
                    // The presets are sorted ascending, so the first one at least safeSize is the
                    // smallest that fits; for example, presets 50, 75 and 100 with safeSize 60
                    // give 75. A safeSize of 120 finds no match and takes 100, the largest.
                    // Nullable conversion keeps "no match" distinct from a real zero size.
                    double? match = CollectionHelper.AsNullable(presetSizes).FirstOrDefault(a => a >= safeSize);
                    fittingSize = match.HasValue ? match.Value : presetSizes.Last();
                }
                // When fittingSize equals a particular table value, the computed safeSize is kept
                // instead of the preset.
                safeSize = fittingSize != ConstantTable.GetDouble(6088) ? fittingSize : safeSize;

                // SetParameterValue reports whether the write took effect, which selects between
                // placement-derived values and explicit offsets.
                if (sleeve.SetParameterValue(ParameterIds.GetString(34847), safeSize))
                {
                    sleeve.SetParameterValue(ParameterIds.GetString(34894), StaticHolder1353.Invoke(PlacementAccessor.Invoke(placement)));
                    sleeve.SetParameterValue(ParameterIds.GetString(34935), Holder0113.Invoke(PlacementAccessor.Invoke(placement)));
                    sleeve.SetParameterValue(ParameterIds.GetString(34974), StaticHolder1353.Invoke(PlacementAccessor.Invoke(placement)));
                    sleeve.SetParameterValue(ParameterIds.GetString(35023), InstanceHolder084.Invoke(placement) + myDDepth);
                }
                else
                {
                    sleeve.SetParameterValue(ParameterIds.GetString(35023), InstanceHolder084.Invoke(placement) + myDDepth);
                    // Offset plus size; for example, myDX 10 and myDheight 100 write 110.
                    sleeve.SetParameterValue(ParameterIds.GetString(35050), myDX + myDheight);
                    sleeve.SetParameterValue(ParameterIds.GetString(35075), myDY + myDWidth);
                }
            }

            // These run whether or not auto-resize was skipped.
            sleeve.SetParameterValue(ParameterIds.GetString(35100), InstanceHolder084.Invoke(placement));
            sleeve.SetParameterValue(ParameterIds.GetString(35137), RevitExtensions.ToParameterValue(SingletonHolder91.Invoke(PlacementAccessor.Invoke(placement))));
            sleeve.SetParameterValue(ParameterIds.GetString(35170), RevitExtensions.ToParameterValue(SingletonHolder91.Invoke(PlacementAccessor.Invoke(placement))));
            sleeve.SetParameterValue(ParameterIds.GetString(35193), Holder0856.Invoke(sleeveData));
            sleeve.SetParameterValue(ParameterIds.GetString(35220), InstanceHolder084.Invoke(placement));

            // This comes last so the callback sees every parameter already written.
            AfterParametersSet?.Invoke(sleeve, placeOptions);
        }

        /// <summary>
        /// Symbols are grouped by the component parameter, and each key maps to its distinct
        /// subcomponent values; includeInactive false keeps only symbols that pass IsSleeveEnabled.
        /// </summary>
        public static Dictionary<string, string[]> GetFamilySymbolsByName(bool includeInactive)
        {
            return ResourceSource.Doc.GetFamilies()
                .SelectMany(f => f.GetFamilySymbolIds().Select(id => f.Document.GetElement(id)))
                .Cast<FamilySymbol>()
                .Where(s => includeInactive || IsSleeveEnabled(s))
                .GroupBy(s => s.GetParameterValue<string>(Strings.Params.ESC_SLEEVE_TYPE_COMPONENT))
                            .ToDictionary(s => s.Key, s => s.Select(t => t.GetParameterValue<string>(Strings.Params.ESC_SLEEVE_SUBCOMPONENT))
                            .Distinct().ToArray());
        }

        private static IEnumerable<Element> GetSleeveElements(Document doc, SleevesConfigurationData sleeveData)
        {
            // The host document is included only when the primary model is a source; linked
            // documents whose title contains "TEMPLATE", in any case, are always included.
            var docs = (sleeveData.IncludePrimaryModelAsSource ? CollectionHelper.Yield(doc) : Enumerable.Empty<Document>())
                .Concat(doc.GetAllLinkedDocuments().Where(a => a.Value.Document.Title.ToUpper().Contains("TEMPLATE")).Select(p => p.Value.Document));
            // Every non-type element of each chosen document is returned with no further filter;
            // sleeveData is used only for its primary-model flag.
            return docs.SelectMany(a => new FilteredElementCollector(a).WhereElementIsNotElementType());
        }

        /// <summary>
        /// Gets the sleeves from the document.
        /// </summary>
        public static FamilyInstance[] GetSleeveInstances(Document doc)
        {
            // The selection helper works through a UIDocument rather than the Document.
            UIDocument udoc = new UIDocument(doc);
            Predicate<Element>[] filterValues = ElementPredicateArrayFactory.CreateElementPredicateArray(ConstantTable.GetInt32(6096));
            // Only this slot is replaced, so the filter accepts FamilyInstance elements in that
            // position.
            filterValues[ConstantTable.GetInt32(6100)] = elm => elm is FamilyInstance;
            if (!SelectionFilterExtensions.GetElementsWithChoice(new PredicateSelectionFilter(filterValues), udoc, ConstantTable.GetInt32(6104) != 0, getStatusSelections, out IEnumerable<Element> sleevesFound, null, ConstantTable.GetInt32(6108) != 0, ConstantTable.GetInt32(6112) != 0))
            {
                // Callers get null, not an empty array, when the helper reports false.
                return null;
            }
            // Cast relies on the FamilyInstance predicate in the filter.
            return sleevesFound.Cast<FamilyInstance>().ToArray();
        }
    }
}
