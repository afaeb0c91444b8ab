using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EZ
    {
        /// <summary>
        /// The error for an element with geometry that has no box in the view.
        /// </summary>
        internal static Exception GetBox(string elementType, ElementId elementId, string viewType)
        {
            return new InvalidOperationException(string.Join(" ", elementType, elementId, viewType));
        }
    }
}
