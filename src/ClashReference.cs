/*
 * Wraps one ray-intersection hit as the hit element, its linked element id, its proximity and a
 * string key. Everything except the proximity is fixed in the constructor; the proximity can be
 * changed later through its setter.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    class ClashReference
    {
        private readonly Element element;
        private readonly ElementId linkedElementId;
        private double distanceToOrigin = 0;
        private readonly string distinctId;
        public ClashReference(Document doc, ReferenceWithContext reference)
        {
            // For a hit in a linked model, the reference's ElementId names the link instance in
            // this document, and LinkedElementId names the element inside the link.
            element = doc.GetElement(reference.GetReference().ElementId);
            linkedElementId = reference.GetReference().LinkedElementId;
            // Proximity is the distance from the ray origin to the hit point.
            distanceToOrigin = reference.Proximity;
            var elementId = element.Id;
            string elementIdValue;
            if (elementId == null)
            {
                elementIdValue = null;
            }
            else
            {
                elementIdValue = elementId.ToString();
            }
            // The fallback is the formatted linked id when that id is valid, and an empty string
            // otherwise.
            distinctId = StringExtensions.ValueOrDefault(elementIdValue, RevitExtensions.IsValid(LinkedElementId) ? StringExtensions.Format(ParameterIds.GetString(153921), LinkedElementId) : "");
        }

        public Element Element { get { return element;} }
        public ElementId LinkedElementId { get { return linkedElementId; } }
        public double DistanceToOrigin { get {  return distanceToOrigin; } set { distanceToOrigin = value; } }
        public string DistinctId { get {  return distinctId; } }
    }
}
