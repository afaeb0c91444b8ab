using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using alleBex.Core.Revit.HangerPlacement.Forms;
using Talnelia.Autodesk.Revit.PublicDefinitions;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A base type for commands that work with hanger point loads. The selected elements are inspected for point
    /// loads and lengths, and the value chosen in the point load dialog is written back to the point load elements.
    /// </summary>
    internal abstract class PointLoadCommandBase : RibbonCommandBase
    {
        /// <summary>
        /// A method that determines whether the provided family instance carries a point load.
        /// </summary>
        /// <param name="pointLoadInstance">
        /// The family instance whose point load is being queried.
        /// </param>
        /// <param name="pointLoad">The number of point loads that the instance carries.</param>
        /// <returns>
        /// True if this instance carries a point load; otherwise, false.
        /// </returns>
        protected abstract bool TryGetPointLoad(FamilyInstance pointLoadInstance, out int pointLoad);

        /// <inheritdoc />
        protected override string ButtonText => VariousResx.RodSupport;
        /// <inheritdoc />
        protected override string Tooltip => VariousResx.HangerPointLoadFamilyTooltipText;

        /// <inheritdoc />
        public override System.IO.Stream IconResource => ResourceProvider.GetStreamFromResource(ResourceProvider.Types.Anchor32);

        /// <inheritdoc />
        protected override Result ExecuteCommand(
          ExternalCommandData data,
          ref string message,
          ElementSet elements)
        {
            // The dialog supplies both the point load elements and the value to write; a cancelled
            // dialog leaves the model untouched.
            if (!HangerPointLoadDialog.TryEditPointLoads(this, out Element[] pointLoads, out double tolerance))
                return Result.Cancelled;

            // All point loads are written inside one transaction, so the value lands on every
            // collected element or on none of them.
            RevitExtensions.ExecuteTransaction(
                ResourceSource.Document,
                InternalName,
                () => QueryHelpers.ForEach<Element>(
                    pointLoads,
                    element => RevitExtensions.SetParameterValue(
                        element,
                        ParameterIds.GetString(240810),
                        (object)tolerance,
                        ConstantTable.GetInt32(77108) != 0,
                        ParameterScope.Instance)));

            // Succeeded is returned even when no point loads were collected, since the loop over
            // an empty array writes nothing.
            return Result.Succeeded;
        }

        /// <summary>
        /// This lets the user select elements and collects the point loads and lengths found in them. Assemblies
        /// are expanded into their members.
        /// </summary>
        /// <param name="lengthedCount">The number of elements that contributed a length.</param>
        /// <param name="unlengthedCount">The number of elements that had no length.</param>
        /// <param name="pointLoads">The point load elements collected, if any.</param>
        /// <param name="totalPoints">The total number of point loads.</param>
        /// <param name="lengthPerPoint">The collected length divided by the number of point loads.</param>
        internal void CollectPointLoads(
            out int lengthedCount,
            out int unlengthedCount,
            out Element[] pointLoads,
            out int totalPoints,
            out double lengthPerPoint)
        {
            // Every out value is set before the pick, so a cancelled selection returns with these
            // defaults and a null array.
            lengthedCount = ConstantTable.GetInt32(35832);
            unlengthedCount = ConstantTable.GetInt32(35836);
            
            // Null here, rather than an empty array, marks that no selection was made; after a
            // pick this is always an array.
            pointLoads = null;
            totalPoints = ConstantTable.GetInt32(35840);
            lengthPerPoint = ConstantTable.GetDouble(35844);

            // A cancelled or failed pick returns early with the defaults set above.
            if (!SelectionFilterExtensions.TryPickElements(
                new PredicateSelectionFilter(),
                ResourceSource.UiDocument,
                ConstantTable.GetInt32(35852) != 0,
                string.Empty,
                out IEnumerable<Element> picked,
                null,
                ConstantTable.GetInt32(35856) != 0,
                ConstantTable.GetInt32(35860) != 0))
                return;

            // The totals struct is passed by ref to the helpers so each addition updates this one
            // copy rather than a copy per call.
            LoadTotals totals;
            totals.Elements = new List<Element>();
            totals.TotalLength = ConstantTable.GetDouble(35864);
            totals.LengthedCount = ConstantTable.GetInt32(35872);
            totals.UnlengthedCount = ConstantTable.GetInt32(35876);
            totals.TotalPoints = ConstantTable.GetInt32(35880);

            // An assembly is replaced by its members so the assembly itself is never counted; any
            // other element passes through as a single item.
            IEnumerable<Element> childElements = picked.SelectMany<Element, Element>(element =>
            {
                AssemblyInstance assembly = element as AssemblyInstance;
                if (assembly == null)
                    return CollectionHelper.Yield<Element>(element);
                return RevitExtensions.GetMemberElements(assembly);
            });

            // Duplicates by id are dropped, so an element picked directly and also found inside a
            // picked assembly is counted once.
            foreach (Element element in QueryHelpers.DistinctBy<Element, ElementId>(childElements, child => child.Id))
            {
                FabricationPart part = element as FabricationPart;
                if (part != null)
                {
                    // A fabrication part is counted either as a point load or as a length, never
                    // as both.
                    if (NudgeStep.Invoke(part))
                        AddPointLoad(element, SharedHolder100.Invoke(InstanceHolder0045.Invoke(part)), ref totals);
                    else
                        AddLength(SingletonHolder704.Invoke(part), ref totals);
                }
                else
                {
                    FamilyInstance instance = element as FamilyInstance;
                    // A family instance without a point load, and any other element, falls back to
                    // the length parameter and counts as lengthed or unlengthed.
                    if (instance != null && TryGetPointLoad(instance, out int pointLoad))
                        AddPointLoad(element, pointLoad, ref totals);
                    else
                        AddLength(
                            RevitExtensions.GetParameterValue<double>(
                                element,
                                ParameterIds.GetString(154150),
                                ConstantTable.GetDouble(35884),
                                ParameterScope.Any),
                            ref totals);
                }
            }

            lengthedCount = totals.LengthedCount;
            unlengthedCount = totals.UnlengthedCount;
            pointLoads = totals.Elements.ToArray();
            totalPoints = totals.TotalPoints;
            // The zero check avoids dividing by zero when no point loads were found; for example
            // 120 length over 4 points gives 30 per point.
            lengthPerPoint = totalPoints != 0 ? totals.TotalLength / totalPoints : ConstantTable.GetDouble(35896);
        }

        #region Methods

        /// <summary>
        /// Adds a length to the totals, or counts the element as having no length.
        /// </summary>
        static void AddLength(double length, ref LoadTotals totals)
        {
            // Only a length that differs exactly from the constant counts as lengthed; this is an
            // exact comparison with no tolerance.
            if (length != ConstantTable.GetDouble(35904))
            {
                totals.TotalLength += length;
                totals.LengthedCount += ConstantTable.GetInt32(35912);
                return;
            }

            totals.UnlengthedCount += ConstantTable.GetInt32(35916);
        }

        /// <summary>
        /// Adds a point load element and its point loads to the totals.
        /// </summary>
        static void AddPointLoad(Element element, int pointLoad, ref LoadTotals totals)
        {
            // The element is listed once however many point loads it carries, so the element count
            // and TotalPoints can differ.
            totals.TotalPoints += pointLoad;
            totals.Elements.Add(element);
        }

        /// <summary>
        /// The accumulated lengths and point loads of the selected elements.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct LoadTotals
        {
            /// <summary>
            /// The total accumulated length.
            /// </summary>
            public double TotalLength;
            /// <summary>
            /// The number of elements that contributed a length.
            /// </summary>
            public int LengthedCount;
            /// <summary>
            /// The number of elements that had no length.
            /// </summary>
            public int UnlengthedCount;
            /// <summary>
            /// The total number of point loads.
            /// </summary>
            public int TotalPoints;
            /// <summary>
            /// The point load elements.
            /// </summary>
            public List<Element> Elements;
        }

        #endregion
    }
}
