/*
 * Builds a section view for one prefab assembly and hides the other elements in it that match the
 * prefab's parameter filter. The base creator makes the view inside a first transaction, which
 * also sets the view's name, crop display, template and grouping parameter. A second step then
 * collects the filter matches inside the new view, leaves out the assembly's own members, and
 * hides whatever remains.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using alleBex.alleBexUtilityFunctions;

#nullable enable

namespace alleBex {
    internal class AssemblySectionCreator : SectionViewCreator {

        private readonly string _preFabId;
        private readonly HashSet<ElementId> _assemblyMemberIds;

        internal AssemblySectionCreator(string preFabId, HashSet<ElementId> assemblyMemberIds) {
            _preFabId = preFabId;
            _assemblyMemberIds = assemblyMemberIds;
        }

        private string PreFabId {
            get {
                return _preFabId;
            }
        }

        private HashSet<ElementId> AssemblyMemberIds {
            get {
                return _assemblyMemberIds;
            }
        }

        /// <summary>
        /// Returns the new view after both transactions. The element collector runs only after the
        /// first commit, so it sees the new view.
        /// </summary>
        internal override ViewSection CreateSection(Document doc, BoundingBoxXYZ bbox) {
            ViewSection resultView;

            using (Transaction t = new Transaction(doc, StringKeys.keyTransactionName_ChartingShodow1)) {
                t.Start();

                resultView = base.CreateSection(doc, bbox);

                resultView.Name = string.Format(StringKeys.keyAssemblySectionViewNameFormat, PreFabId, Direction);

                resultView.CropBoxVisible = false;

                // The stored template is applied only when it is a valid id; otherwise the view
                // keeps the template it already has.
                resultView.ViewTemplateId = RevitExtensions.IsValid(ViewTemplateId) ? ViewTemplateId : resultView.ViewTemplateId;

                RevitExtensions.SetParameterValue(resultView, eveParams.CONTENT_HEADER_GROUPING, PreFabId, true, ParameterScope.Instance);

                t.Commit();
            }

            using (Transaction t1 = new Transaction(doc, StringKeys.keyTransactionName_ChartingPlanFC)) {
                ElementFilter filter = FilterHelpers.CreateParameterFilter(doc, PreFabId);
                var collector = new FilteredElementCollector(doc, resultView.Id).WherePasses(filter);

                // When the member set is empty, Excluding is skipped, so every element that
                // matches the filter gets hidden.
                if (AssemblyMemberIds.Any()) {
                    collector = collector.Excluding(AssemblyMemberIds);
                }

                ICollection<ElementId> ids = collector.ToElementIds();

                // The hide transaction starts only when something matched, so no empty transaction
                // is committed.
                if (ids.Any()) {
                    t1.Start();
                    resultView.HideElements(ids);
                    t1.Commit();
                }
            }

            return resultView;
        }
    }
}
