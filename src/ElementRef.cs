using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Holds an element so that it can be passed by reference.
    /// </summary>
    internal struct ElementRef
    {
        public Element element;
    }
}
