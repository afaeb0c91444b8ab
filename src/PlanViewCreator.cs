/*
 * Creates floor plan views and hides selected elements in them, using the shared Configure and
 * HideFilteredElements steps from the base class. Configure must run first, because it is where
 * ViewType falls back to the document's default floor plan type.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using alleBex.alleBexUtilityFunctions;

#nullable enable

namespace alleBex {
    internal class PlanViewCreator : ViewBuilderBase {

        public PlanViewCreator() {
        }

        internal override void Configure(ElementContext element, Document doc) {
            base.Configure(element, doc);

            // A view type already set by base.Configure is kept. Only a null one is replaced with
            // the default.
            if (ViewType == null) {
                ViewType = doc.GetElement(doc.GetDefaultElementTypeId(ElementTypeGroup.ViewTypeFloorPlan)) as ViewFamilyType;
            }
        }

        /// <summary>
        /// Builds a plan on the level of the first element that has one, cropped to the box, then
        /// hides the elements that match the sheet's parameter filter and are not excluded.
        /// </summary>
        internal ViewPlan CreatePlan(
            Document doc,
            string viewName,
            Element[] elements,
            HashSet<ElementId> excludedElementIds,
            BoundingBoxXYZ bbox,
            bool cropActive)
        {
            ViewPlan? resultView = null;
            // Elements are checked in array order, and the plan uses the level of the first
            // element that has one.
            Level? level = CollectionHelper.WhereNotNull(elements.Select(element => RevitExtensions.GetLevel(element))).FirstOrDefault();

            void viewCreatorAction() {
                // If no element has a level, level is null here, and the forced dereference throws
                // inside the transaction.
                resultView = ViewPlan.Create(doc, ViewType.Id, level!.Id);

                resultView.CropBox = bbox;

                resultView.CropBoxActive = cropActive;

                // The final name joins the caller's name, a separator string read by id, and this
                // builder's ViewLabel.
                resultView.Name = viewName + ParameterIds.ReadString(4653) + ViewLabel;

                RevitExtensions.SetParameterValue(resultView, eveParams.CONTENT_HEADER_GROUPING, viewName, true, ParameterScope.Instance);
            };

            RevitExtensions.RunInTransaction(doc, StringKeys.keyTransactionName_ChartingShodow2, viewCreatorAction);

            // Hiding happens after the creation transaction returns, in a separate step.
            HideFilteredElements(doc, resultView!, viewName, excludedElementIds);

            return resultView;
        }
    }
}
