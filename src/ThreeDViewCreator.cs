/*
 * Creates isometric 3D views clipped by a section box and hides selected elements in them.
 * Configure must run before CreateView, because it falls back to the document's default 3D view
 * type.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using Talnelia.Autodesk.Revit.PublicDefinitions;

using alleBex.alleBexUtilityFunctions;

#nullable enable

namespace alleBex {
    internal class ThreeDViewCreator : ViewBuilderBase {

        public ThreeDViewCreator() {
        }

        internal override void Configure(ElementContext element, Document doc) {
            base.Configure(element, doc);

            // The default 3D type is used only when base.Configure left ViewType null.
            if (ViewType == null) {
                ViewType = doc.GetElement(doc.GetDefaultElementTypeId(ElementTypeGroup.ViewType3D)) as ViewFamilyType;
            }
        }

        internal View3D CreateView(
            Document doc,
            BoundingBoxXYZ bbox,
            string viewName,
            HashSet<ElementId> excludedElementIds,
            bool cropActive)
        {
            View3D? resultView = null;

            void viewCreatorAction() {
                resultView = View3D.CreateIsometric(doc, ViewType.Id);

                // The bounding box is used as the section box, which clips the isometric view.
                resultView.SetSectionBox(bbox);

                // The template id and the cropActive flag are passed together to one visibility
                // helper.
                RevitExtensions.SetElementVisibility(resultView, ViewTemplateId, cropActive);

                resultView.Name = string.Format(Properties.Resources.ThreeDViewNameFormat, viewName);

                RevitExtensions.SetParameterValue(resultView, eveParams.CONTENT_HEADER_GROUPING, viewName, true, ParameterScope.Instance);
            };

            RevitExtensions.RunInTransaction(doc, StringKeys.keyTransactionName_ChartingShodow2, viewCreatorAction);

            // Hiding runs after the view has been created and named in its own transaction.
            HideFilteredElements(doc, resultView!, viewName, excludedElementIds);

            return resultView;
        }
    }
}
