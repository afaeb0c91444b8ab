using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The sheet of a spool: the views that the detail builder makes, placed as it places them.
    /// </summary>
    internal class SpoolSheetBuilder : AssemblySheetBuilder
    {
        /// <summary>
        /// Always returns true, so the collected sheet names only add warnings and never fail this
        /// check.
        /// </summary>
        protected override bool ValidateViews(ref List<string> warnings)
        {
            CollectSheetNames(ref warnings);
            return true;
        }

        protected override void AddAssemblyView(View view, AssemblyViewBase builder, AssemblyInstance assemblyInstance)
        {
        }

        protected override void AddDetailViews(View view, ViewBuilderBase builder, AssemblyInstance assemblyInstance, bool applyFilters, IEnumerable<ElementId> elementIds)
        {
        }

        protected override void UpdateAssemblyViews(View view, ViewBuilderBase builder, AssemblyInstance assemblyInstance)
        {
        }

        protected override void AddSectionView(View view, AssemblyDetailViewCreator detail, AssemblyInstance assemblyInstance)
        {
        }

        protected override void PlaceViewOnSheet(ViewSheet sheet, ElementId viewId)
        {
        }
    }
}
