using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;

namespace alleBex
{
    static partial class SelectionFilterExtensions
    {
        /// <summary>
        /// Lets the user pick elements that pass the filter; the prompt lists the choices that
        /// <paramref name="getChoices"/> gives for the document (none when it is null).
        /// </summary>
        public static bool GetElementsWithChoice(this ISelectionFilter filter, UIDocument uiDocument, bool pickOne, Func<Document, string[]> getChoices, out IEnumerable<Element> elements,
            IList<Reference> preselected = null, bool useCurrentSelection = false, bool appendEscText = true)
        {
            string[] choices = getChoices?.Invoke(uiDocument.Document);
            string prompt = choices == null ? "" : string.Join(Environment.NewLine, choices) + Environment.NewLine;
            return TryPickElements(filter, uiDocument, pickOne, prompt, out elements, preselected, useCurrentSelection, appendEscText);
        }
    }
}
