using Autodesk.Revit.DB;

#nullable enable

namespace alleBex {
    internal class PlanViewCreator : ViewBuilderBase {

        public PlanViewCreator() {
        }

        internal override void Configure(ElementContext element, Document doc) {
            base.Configure(element, doc);

            // Keeps a type set by the base initializer; otherwise uses the document's default
            // floor plan type.
            if (ViewFamilyType == null) {
                ViewFamilyType = doc.GetElement(doc.GetDefaultElementTypeId(ElementTypeGroup.ViewTypeFloorPlan)) as ViewFamilyType;
            }
        }
    }
}
