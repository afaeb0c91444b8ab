using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;


namespace alleBex
{

    internal partial class ElementSelector
    {
        /// <summary>
        /// Occurs when an element has been picked by the user.
        /// </summary>
        public event EventHandler<ElementSelectedEventArgs> ElementSelected;
        private readonly Document _document;
        private readonly UIDocument _uIDocument;
        private ISelectionFilter _filter;
        private string _prompt;
        /// <summary>
        /// Result keeps its value from the last call and is overwritten on every TryPickElements
        /// run.
        /// </summary>
        private Mode001 _result;


        /// <summary>
        /// Initializes a new instance of the <see cref="ElementSelector"/> class.
        /// </summary>
        /// <param name="uIDocument">The <see cref="UIDocument"/> holds accessor to the UI and application under which a document is displayed.</param>
        /// <param name="filter">The (optional) selection filter.</param>
        public ElementSelector(UIDocument uIDocument, ISelectionFilter filter = null)
        {
            _uIDocument = uIDocument;
            _document = uIDocument.Document;


            // A null filter is allowed. TryPickElements then falls back to a predicate filter
            // built on IsSelectable.
            Filter = filter;

        }
        


        #region Public Properties

        /// <summary>
        /// Gets the document.
        /// </summary>
        /// <value>The document.</value>
        public Document Document => _document;

        /// <summary>
        /// Gets the UI document.
        /// </summary>
        /// <value>The UI document.</value>
        public UIDocument UIDocument => _uIDocument;

        /// <summary>
        /// Allow for a custom prompt.
        /// </summary>
        /// <value>The prompt.</value>
        public string Prompt { get => _prompt; set => _prompt = value; }

        /// <summary>
        /// Gets o sets the selection filter.
        /// </summary>
        /// <value>The filter.</value>
        public ISelectionFilter Filter { get => _filter; set => _filter = value; }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>

        public Mode001 Result
        {
            get => _result;
            private set => _result = value;
        }

        #endregion Public Properties

        /// <summary>
        /// Elements still in the document can be picked.
        /// </summary>
        private static bool IsSelectable(Element element)
        {
            return element != null && element.IsValidObject;
        }

        //--------------------------------------------------------------------------
        //TryPickElements
        //--------------------------------------------------------------------------
        /// <summary>
        /// Lets the user pick elements from the given set.
        /// </summary>
        /// <param name="elementIdSet">The candidate <see cref="Element"/> set.</param>
        /// <param name="selectedElementIds">The element groups collected for each pick, or null when the selection did not succeed.</param>
        /// <returns><c>true</c> if the selection succeeded.</returns>
        public bool TryPickElements(IEnumerable<Element> elementIdSet, out Element[][] selectedElementIds)
        {
            // Collects the element groups returned for each pick
            List<Element[]> selectedSets = new List<Element[]>();

            // Create a dictionary to map sub-element ids to their parent element ids
            Dictionary<ElementId, ElementId> elementIdMap = new Dictionary<ElementId, ElementId>();

            // Map the sub-elements of every element and keep the selectable elements
            var visibleElements = elementIdSet.Each(e =>
            {
                // Add each sub-element id and its parent element id to the dictionary
                e.GetSubComponents(true, true).ForEach(sub => elementIdMap[sub.Id] = e.Id);
            }).Where(IsSelectable).ToArray();

            // Get the count of the selection set
            int count = visibleElements.Count(e => e.IsValidObject);
            // Convert the selection set to a List of ElementIds
            var selectionSetList = visibleElements.Select(e => e.Id).ToList();
            // Add the keys of the dictionary to the selection set
            selectionSetList.AddRange(elementIdMap.Keys);

            // Create a HashSet to store the current selection set
            HashSet<ElementId> currentSelectionSet = new HashSet<ElementId>();

            // Create a selection filter to filter out invalid elements
            var filter = Filter ?? new PredicateSelectionFilter(new Predicate<Element>[] { IsSelectable });

            // The transaction is needed because isolating elements in the view changes the
            // document. It is committed in every case, so any changes a listener makes in
            // ElementSelected are kept even when the selection is cancelled.
            using (Transaction t = new Transaction(Document))
            {
                // The transaction is started before the try block, so a failure here is not caught
                // and leaves Result unchanged.
                t.Start(TransactionName.Adjusting);

                try
                {
                    // Temporarily isolate the candidate elements and bring them into view
                    Document.ActiveView.IsolateElementsTemporary(selectionSetList);
                    // Sub-component ids are included, so nested parts stay visible and pickable
                    // while isolated.
                    UIDocument.ShowElements(selectionSetList);

                    // Loop until all elements have been selected or the user cancels the operation
                    while (currentSelectionSet.Count < count)
                    {
                        // Clear the current selection
                        UIDocument.Selection.ClearSelection();

                        // Pick an element
                        ElementId pickedId = filter.PickElements(UIDocument, false, Prompt, true).First().Id;

                        // Get the parent element of the picked element
                        ElementId parentElementId = elementIdMap.GetValueOrDefault(pickedId, pickedId);

                        // When a sub-component is picked, the lookup gives its parent. Any other
                        // pick falls back to its own id.
                        Element element = Document.GetElement(parentElementId);

                        // If nothing is subscribed, the args are returned untouched and no
                        // regeneration is done.
                        var args = OnElementSelected(element);
                        // Add the elements returned for the pick to the current selection set
                        var selected = args.Elements;

                        // Each pick adds one group, even if it repeats ids that are already
                        // covered. A null group throws at the next line and ends as Cancelled.
                        selectedSets.Add(selected);
                        // The loop counts distinct ids, so a group holding ids outside the
                        // candidate set can reach count early. For example, with count 3, one pick
                        // returning groups of 2 ids and a second returning 1 new id ends the loop.
                        currentSelectionSet.UnionWith(selected.Select(e => e.Id));

                        // The listener has finished the selection
                        if (args.Result == Mode001.Succeded)
                        {
                            Result = Mode001.Succeded;
                            break;
                        }

                        // The listener has cancelled the selection
                        if (args.Result == Mode001.Cancelled)
                        {
                            // This throw, an Esc during the pick, and any other exception all
                            // reach the catch below and give Cancelled.
                            throw new System.OperationCanceledException();
                        }
                    }

                    // This is also reached when count is 0. The loop then never runs, and the
                    // result is Succeded with an empty array.
                    Result = Mode001.Succeded;
                }
                catch
                {
                    // All exceptions are swallowed here, so a caller cannot tell a user cancel
                    // from a failure.
                    Result = Mode001.Cancelled;
                }
                finally
                {
                    // Set the view back to its original state, and commit the transaction
                    Document.ActiveView.DisableTemporaryViewMode(Autodesk.Revit.DB.TemporaryViewMode.TemporaryHideIsolate);
                    // Commit runs after the temporary isolation is removed, so the view is
                    // restored in both outcomes.
                    var status = t.Commit();
                }
            }

            // A cancelled selection yields null rather than the groups collected before the
            // cancel.
            selectedElementIds = Result == Mode001.Succeded ? selectedSets.ToArray() : null;
            return selectedElementIds != null;

            // Raises the ElementSelected event for the picked element
            ElementSelectedEventArgs OnElementSelected(Element element)
            {
                var args = new ElementSelectedEventArgs(element);
                if (ElementSelected != null)
                {
                    ElementSelected(this, args);
                    // Regenerating after the listener runs makes its model changes take effect
                    // before the next pick.
                    Document.Regenerate();
                }
                return args;
            }
        }
    }
}
