using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    static partial class SelectionFilterExtensions
    {
        /// <summary>
        /// Appended after the caller's prompt, so the prompt text should end with any spacing it
        /// needs before this line.
        /// </summary>
        private static string pressEscToCancelText = "ESC" + Environment.NewLine;

        #region Helpers

        /// <summary>
        /// Filter elements using a user defined filter.
        /// </summary>
        public static IEnumerable<Element> FilterElements(this ISelectionFilter filter, IEnumerable<Element> elements) => elements.Where(filter.AllowElement);

        /// <summary>
        /// Filter elements using a user defined filter.
        /// </summary>
        public static IEnumerable<Element> FilterElements(this ISelectionFilter filter, IEnumerable<ElementId> elementIds, Document document)
        {
            // Element lookup is deferred until the result is enumerated, so the document must
            // still be valid then. Ids that resolve to no element are passed to the filter as they
            // stand.
            return filter.FilterElements(elementIds.Select(document.GetElement));
        }

        /// <summary>
        /// Filter elements using a user defined filter.
        /// </summary>
        public static IEnumerable<Reference> GetReferences(this ISelectionFilter filter, IEnumerable<Element> elements) => filter.FilterElements(elements).Select(element => new Reference(element));

        /// <summary>
        /// Filter elements using a user defined filter.
        /// </summary>
        public static IEnumerable<Reference> GetReferences(this ISelectionFilter filter, IEnumerable<ElementId> elementIds, Document document) => filter.FilterElements(elementIds, document).Select(element => new Reference(element));

        /// <summary>
        /// Specifies the text shown when prompting user to select a element(s).
        /// </summary>
        public static string PressEscToCancelText { get => pressEscToCancelText; set => pressEscToCancelText = value; }

        /// <summary>
        /// The help link of a form that is a command item; null for any other form.
        /// </summary>
        internal static string GetHelpLink(this System.Windows.Forms.Form form) => (form as ICommandItem)?.HelpLink;

        #endregion

        #region UID methods

        /// <summary>
        /// Select only the instances of interest.
        /// </summary>
        /// <param name="uiDocument">Target document.</param>
        /// <param name="applyFilter">Indicate whether to set <see cref="ISelectionFilter"/></param>
        /// <param name="prompt">Text to display while selecting <see cref="Element"/>s.</param>
        /// <returns>Returns <see langword="null"/> when <paramref name="applyFilter"/> is <see langword="false"/> or elements were not picked.</returns>
        public static IEnumerable<Element> PickElements(this ISelectionFilter filter, UIDocument uiDocument, bool applyFilter, string prompt, bool appendEscText = true)
        {
            // A null prompt is replaced with an empty string so the ESC text can still be
            // appended. The result is whatever the out parameter holds after the call.
            TryPickElements(filter, uiDocument, applyFilter, prompt ?? "", out IEnumerable<Element> elements, null, false, appendEscText);
            return elements;
        }

        /// <summary>
        /// Select only the instances of interest.
        /// </summary>
        /// <param name="uiDocument">Target document.</param>
        /// <param name="objectType">Specify the type of object(s) to select.</param>
        /// <param name="prompt">Text to display while selecting <see cref="Element"/>s.</param>
        /// <param name="reference">A <see cref="Reference"/> that was selected.</param>
        /// <returns>Returns <see langword="true"/> when <paramref name="reference"/> is not <see langword="null"/>.</returns>
        public static bool TryPickReference(this ISelectionFilter filter, UIDocument uiDocument, ObjectType objectType, string prompt, out Reference reference, bool appendEscText = true)
        {
            // Keeps the out value null on every failure path, including exceptions.
            reference = null;

            // PickObject throws when the user cancels, for example by pressing ESC. Any exception
            // here is reported as false instead of propagating.
            try
            {
                // Changes only the local copy of the prompt.
                if (appendEscText) prompt = prompt + PressEscToCancelText;

                // execute UID dialog instance to pick element(s) of interest
                reference = uiDocument.Selection.PickObject(objectType, filter, prompt);
                return reference != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick elements that pass the filter.
        /// </summary>
        /// <param name="pickOne">Pick a single element rather than several.</param>
        /// <param name="preselected">References shown as already picked when the prompt opens.</param>
        /// <param name="useCurrentSelection">Take the elements already selected, when any pass the filter, without prompting.</param>
        /// <returns>
        /// True when at least one element was picked. A cancelled pick leaves
        /// <paramref name="elements"/> null; a pick of nothing leaves it empty.
        /// </returns>
        public static bool TryPickElements(this ISelectionFilter filter, UIDocument uiDocument, bool pickOne, string prompt, out IEnumerable<Element> elements,
            IList<Reference> preselected = null, bool useCurrentSelection = false, bool appendEscText = true)
        {
            elements = null;
            Document document = uiDocument.Document;
            if (useCurrentSelection)
            {
                Element[] selected = filter.FilterElements(uiDocument.Selection.GetElementIds(), document).Where(element => element != null).ToArray();
                if (selected.Any())
                {
                    elements = selected;
                    return true;
                }
            }

            // The pick methods throw when the user cancels, for example by pressing ESC.
            try
            {
                if (appendEscText) prompt = prompt + PressEscToCancelText;

                IList<Reference> references = pickOne
                    ? new List<Reference> { uiDocument.Selection.PickObject(ObjectType.Element, filter, prompt) }
                    : preselected == null
                        ? uiDocument.Selection.PickObjects(ObjectType.Element, filter, prompt)
                        : uiDocument.Selection.PickObjects(ObjectType.Element, filter, prompt, preselected);
                elements = references.Where(reference => reference != null).Select(document.GetElement).ToArray();
                return elements.Any();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool PromptForElements(this ISelectionFilter filter, UIDocument uiDocument, bool pickOne, string prompt, out IEnumerable<Element> elements,
            IList<Reference> preselected = null, bool useCurrentSelection = false, bool appendEscText = true)
            => TryPickElements(filter, uiDocument, pickOne, prompt, out elements, preselected, useCurrentSelection, appendEscText);

        public static bool PromptAndReturn(this ISelectionFilter filter, UIDocument uiDocument, bool pickOne, string prompt, out IEnumerable<Element> elements,
            IList<Reference> preselected = null, bool useCurrentSelection = false, bool appendEscText = true)
            => TryPickElements(filter, uiDocument, pickOne, prompt, out elements, preselected, useCurrentSelection, appendEscText);

        public static bool TrySelect(this ISelectionFilter filter, UIDocument uiDocument, bool pickOne, string prompt, out IEnumerable<Element> elements,
            IList<Reference> preselected = null, bool useCurrentSelection = false, bool appendEscText = true)
            => TryPickElements(filter, uiDocument, pickOne, prompt, out elements, preselected, useCurrentSelection, appendEscText);

        #endregion
    }
}