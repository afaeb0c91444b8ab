// Stand-in of the Revit API (selection and picks) for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Element,
        Face,
        Edge,
    }

    [Flags]
    public enum ObjectSnapTypes
    {
        Intersections = 1,
    }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);

        bool AllowReference(Reference reference, XYZ position);
    }

    /// <summary>
    /// The selection of one document. There is no user to pick, so each pick takes the next answer
    /// from <see cref="Picks"/>, which the host or a test fills: a Reference for PickObject, a
    /// list of references for PickObjects and an XYZ for PickPoint. A pick with no answer left is
    /// cancelled, as when the user presses Escape.
    /// </summary>
    public class Selection
    {
        static readonly Dictionary<Document, Selection> selections = new Dictionary<Document, Selection>();

        readonly Document document;
        List<ElementId> elementIds = new List<ElementId>();

        Selection(Document document)
        {
            this.document = document;
        }

        public Queue<object> Picks { get; } = new Queue<object>();

        internal static Selection Of(Document document)
        {
            if (!selections.TryGetValue(document, out var selection))
            {
                selection = new Selection(document);
                selections.Add(document, selection);
            }
            return selection;
        }

        public ICollection<ElementId> GetElementIds()
        {
            return elementIds.ToList();
        }

        /// <summary>
        /// Every change is reported through the SelectionChanged events.
        /// </summary>
        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            this.elementIds = elementIds.ToList();
            foreach (var application in UIControlledApplication.All)
            {
                application.OnSelectionChanged(this.elementIds);
            }
        }

        public void ClearSelection()
        {
            SetElementIds(new List<ElementId>());
        }

        public Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            return PickObject(objectType, null, statusPrompt);
        }

        /// <summary>
        /// Answers that the filter refuses are passed over, as Revit does not let them be picked.
        /// </summary>
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (true)
            {
                var reference = (Reference)NextPick();
                if (IsAllowed(reference, selectionFilter))
                {
                    return reference;
                }
            }
        }

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            return ((IEnumerable<Reference>)NextPick()).Where(reference => IsAllowed(reference, selectionFilter)).ToList();
        }

        /// <summary>
        /// The preselected references are only shown as picked; the answer is the whole result.
        /// </summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt, IList<Reference> pPreSelected)
        {
            return PickObjects(objectType, selectionFilter, statusPrompt);
        }

        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt)
        {
            return (XYZ)NextPick();
        }

        object NextPick()
        {
            if (Picks.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.OperationCanceledException();
            }
            return Picks.Dequeue();
        }

        bool IsAllowed(Reference reference, ISelectionFilter selectionFilter)
        {
            return selectionFilter == null
                || selectionFilter.AllowElement(document.GetElement(reference)) && selectionFilter.AllowReference(reference, null);
        }
    }
}
