using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.XtraTreeList.Nodes;
using alleBex.TreeData;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        
        /// <summary>
        /// This method will take an assortment of elements, and partition them into groups based on connector routing.
        /// </summary>
        /// <param name="elements"></param>
        /// <returns></returns>
        public static Element[][] GroupConnectedElements(this IEnumerable<Element> elements)
        {
            List<Element> allElementsToUse = elements.ToList();

            List<List<Element>> returnToAssign = new List<List<Element>>();

            // Each pass either pulls every remaining element connected to an existing group into
            // it, or, if none was pulled, starts a new group from the first remaining element.
            // Input must hold at least one element, since First() throws on an empty list.
            do
            {
                bool shouldSkip = false;

                foreach (List<Element> eList in returnToAssign)
                {
                    /// Preparse the elements to speed up comparison.
                    List<ElementId> eIds = eList.SelectMany(x => x.GetConnectedElementIds()).ToList();

                    // ToArray snapshots the matches, because the loop removes them from
                    // allElementsToUse, and removing while enumerating the live query would throw.
                    foreach (Element elementChunk in allElementsToUse.Where(x => eIds.Any(y => y.IntegerValue == x.Id.IntegerValue)).ToArray())
                    {
                        eList.Add(elementChunk); // This element need to be added to the collection
                        allElementsToUse.Remove(elementChunk); // Cleanse list
                        shouldSkip = true;
                    }
                }
                if (!shouldSkip)
                {
                    // Begins an entirely new list. 
                    Element elementToUse = allElementsToUse.First();

                    List<List<Element>> masterListForReturn = returnToAssign;
                    List<Element> newList = new List<Element>();
                    newList.Add(elementToUse);
                    masterListForReturn.Add(newList);
                    allElementsToUse.Remove(elementToUse);
                }
            }
            while (allElementsToUse.Any());
            List<Element[]> toReturn = new List<Element[]>();
            foreach (List<Element> l in returnToAssign)
            {
                while (l.Any())
                {
                    List<ElementId> starterElements = ToElementIds(l).ToList(); // Ids of the elements still to place.
                    Element[] starterSet = l.First().GetConnectedElements(false, x => starterElements.Contains(x.Id));

                    // An element scores how many starter-set elements list its first connected id,
                    // and scores 0 unless its system type is in the SystemNameFilter. For example,
                    // 3 such listings give a score of 3. OrderByDescending is stable, so tied
                    // scores keep group order.
                    Element[] firstIdSet = l.Select(x => new { element = x, setCount = starterSet.Count(y => ((alleBexMechanical.BrowserOrganization.MechSystemNameValues)BrowserUtilities.globalVariables["SystemNameFilter"]).systemTypesToCollect.Contains(x.GetSystemTypeInt()) && y.GetConnectedElementIds().Select(z => z.IntegerValue).Contains(x.GetConnectedElementIds().Select(i => i.IntegerValue).First())) }).OrderByDescending(y => y.setCount).Select(y => y.element).ToArray();
                    toReturn.Add(firstIdSet);
                    // Removes by matching Id.IntegerValue rather than by reference.
                    firstIdSet.Select(x => l.FirstOrDefault(y => x.Id.IntegerValue == y.Id.IntegerValue)).ToList().ForEach(x => l.Remove(x));
                }
            }
            return toReturn.ToArray();
        }

        /// <summary>
        /// Uses the Element's type id, then returns the actual Element Type. 
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static ElementType GetElementType(this Element element)
        {
            ElementType output = element as ElementType;
            if (output == null)
                output = (ElementType)element.GetDocument().GetElement(element.GetTypeId());
            return output;
        }

        /// <summary>
        /// An extension that will revert an Element to the level in which it belongs.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static Level GetLevel(this Element element) {
            if (element == null) return null; // We'll just break out for simplicity.

            // MEP curves use ReferenceLevel and never fall through to LevelId.
            MEPCurve item = element as MEPCurve; // If the object is a mepCurve, we can just use its reference level, that'll be fine.
            if (item != null)
                return item.ReferenceLevel;

            ElementId id = element.LevelId;
            if (!IsValidElementId(id))
            {
                /// We would much like to just set this as a datatype and then just use its value... 
                /// ... out of the box, this just won't work. I'm saving myself the effien and dumping
                /// out here.
                Parameter param = element.get_Parameter(BuiltInParameter.RBS_START_LEVEL_PARAM);
                // A missing start-level parameter counts as an invalid id, so the method returns
                // null.
                id = param == null ? ElementId.InvalidElementId : param.AsElementId();
                /// This object is definitely NOT set to any level.
                if (!IsValidElementId(id))
                    return null;
            }
            // Returns null if the id does not resolve to a Level.
            return element.GetDocument().GetElement(id) as Level;
        }
    }
}
