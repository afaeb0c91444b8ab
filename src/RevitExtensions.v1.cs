/*
 * Extension methods over a Revit Document and its elements, collecting materials, category
 * graphics styles, spot dimension types, family symbols and elements, and converting between
 * elements and ids. Most queries build a FilteredElementCollector, narrow it with LINQ, and shape
 * the result through delegates cached in DelegateCache fields, which are built on first use and
 * then reused by later calls. Several branches return values read from ConstantTable instead of
 * literals. GetFamilyName briefly opens a family document through RetryHelper and closes it
 * without saving.
 */
namespace alleBex
{
    using Autodesk.Revit.DB;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static partial class RevitExtensions
    {
        public static Dictionary<string, ElementId> GetElementIdsByName(this Document document)
        {
            FilteredElementCollector collector = new FilteredElementCollector(document).OfClass(typeof(Material));
            // Distinctness is decided by the ElementName delegate but dictionary keys come from
            // the ElementTypeName delegate, so two survivors that share a key would make
            // ToDictionary throw ArgumentException.
            return QueryHelpers.DistinctBy<Element, string>(collector, DelegateCache.ElementName ?? (DelegateCache.ElementName = new Func<Element, string>(DelegateCache.Instance.GetElementName))).ToDictionary<Element, string, ElementId>(DelegateCache.ElementTypeName ?? (DelegateCache.ElementTypeName = new Func<Element, string>(DelegateCache.Instance.GetElementLabel)), DelegateCache.ElementToId ?? (DelegateCache.ElementToId = new Func<Element, ElementId>(DelegateCache.Instance.GetElementId)));
        }

        /// <summary>
        /// The category is looked up in the document's settings and is dereferenced without a null
        /// check, so it must be present there.
        /// </summary>
        public static Dictionary<string, ElementId> GetLineStyleIdsByName(this Document document, BuiltInCategory builtInCategory, GraphicsStyleType styleType)
        {
            CategoryStyleFilter styleFilter = new CategoryStyleFilter();
            styleFilter.StyleType = styleType;
            Category category = document.Settings.Categories.get_Item(builtInCategory);
            // The parent category is appended after its subcategories, so it goes through the same
            // style lookup and validity filter; a name repeated across entries would make
            // ToDictionary throw.
            return CollectionHelper.Append<Category>(category.SubCategories.Cast<Category>(), category)
                .Select<Category, ValueTuple<string, GraphicsStyle>>(new Func<Category, ValueTuple<string, GraphicsStyle>>(styleFilter.GetCategoryStyle))
                .Where<ValueTuple<string, GraphicsStyle>>(DelegateCache.NamedStyleIsValid ?? (DelegateCache.NamedStyleIsValid = new Func<ValueTuple<string, GraphicsStyle>, bool>(DelegateCache.Instance.IsGraphicsStyleValid)))
                .ToDictionary<ValueTuple<string, GraphicsStyle>, string, ElementId>(DelegateCache.NamedStyleName ?? (DelegateCache.NamedStyleName = new Func<ValueTuple<string, GraphicsStyle>, string>(DelegateCache.Instance.GetStyleName)), DelegateCache.NamedStyleId ?? (DelegateCache.NamedStyleId = new Func<ValueTuple<string, GraphicsStyle>, ElementId>(DelegateCache.Instance.GetStyleId)));
        }

        public static IEnumerable<SpotDimensionType> GetSpotDimensionTypes(this Document document, DimensionStyleType styleType)
        {
            // The filter object holds the requested style so that its IsOfStyle method can serve
            // as the Where predicate.
            DimensionStyleFilter styleFilter = new DimensionStyleFilter();
            styleFilter.DimensionStyle = styleType;
            // Evaluation is deferred: the collector runs only when the caller enumerates, and it
            // runs again on each enumeration.
            return new FilteredElementCollector(document).OfClass(typeof(SpotDimensionType)).Cast<SpotDimensionType>()
                .Where<SpotDimensionType>(new Func<SpotDimensionType, bool>(styleFilter.IsOfStyle));
        }

        public static IEnumerable<Element> GetDetailCurveElements(this Document document)
        {
            return new FilteredElementCollector(document).OfCategory((BuiltInCategory)ConstantTable.ReadInt32(40524))
                .Where<Element>(DelegateCache.ElementFilterA ?? (DelegateCache.ElementFilterA = new Func<Element, bool>(DelegateCache.Instance.IsElementTypeMatch)));
        }

        public static string[] GetFamilyNames(this Document document)
        {
            // The keys are sorted with the default string comparer, applied to the output of the
            // PassThroughText delegate.
            return GetFamilySymbolsByFamily(document).Keys.OrderBy<string, string>(DelegateCache.StringNormalizer ?? (DelegateCache.StringNormalizer = new Func<string, string>(DelegateCache.Instance.PassThroughText))).ToArray<string>();
        }

        public static Dictionary<string, string[]> GetFamilySymbolsByFamily(this Document document)
        {
            // Symbols are grouped by their Family using FamilyEqualityComparer, and each group
            // becomes one entry whose value comes from GetSortedSymbolNames; two groups producing
            // the same key would make ToDictionary throw.
            return new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).OfCategory((BuiltInCategory)ConstantTable.ReadInt32(40528)).Cast<FamilySymbol>()
                .GroupBy<FamilySymbol, Family>(DelegateCache.SymbolToFamilyB ?? (DelegateCache.SymbolToFamilyB = new Func<FamilySymbol, Family>(DelegateCache.Instance.GetSymbolFamilyOf)), FamilyEqualityComparer.Create())
                .ToDictionary<IGrouping<Family, FamilySymbol>, string, string[]>(DelegateCache.FamilyGroupName ?? (DelegateCache.FamilyGroupName = new Func<IGrouping<Family, FamilySymbol>, string>(DelegateCache.Instance.GetGroupFamilyName)), DelegateCache.FamilyGroupNames ?? (DelegateCache.FamilyGroupNames = new Func<IGrouping<Family, FamilySymbol>, string[]>(DelegateCache.Instance.GetSortedSymbolNames)));
        }

        /// <summary>
        /// The default maxDistance equals 1/48.
        /// </summary>
        public static IEnumerable<ValueTuple<Element, double>> EnumerateElementDistances(this Document document, XYZ origin, XYZ direction, View3D view3D = null, ElementFilter filter = null, double maxDistance = 0.020833333333333332)
        {
            // The arguments are reordered here: view and filter come before origin and direction
            // in the callee.
            return FindElementLinkedDirectionalObstructionsAboveThreshold(document, view3D, filter, origin, direction, maxDistance);
        }

        public static bool IsValidElementId(this ElementId elementId)
        {
            // Only the id equal to ElementIdCache.Id takes the table-driven answer; any other id
            // is valid exactly when it differs from InvalidElementId.
            if (elementId != ElementIdCache.Id)
            {
                return elementId != ElementId.InvalidElementId;
            }
            return ConstantTable.ReadInt32(40536) != 0;
        }

        public static bool TryGetWorksharingOwner(this Element element, out string owner, bool defaultValue = false)
        {
            // owner is cleared first so that it is null whenever the document is not workshared.
            owner = null;
            bool result;
            if (!element.Document.IsWorkshared)
            {
                result = ConstantTable.ReadInt32(40544) != 0;
            }
            else
            {
                // GetCheckoutStatus fills owner, and the result then depends on the status:
                // OwnedByCurrentUser returns defaultValue, a status equal to the table value takes
                // one table flag, and any other status takes another.
                CheckoutStatus checkoutStatus = WorksharingUtils.GetCheckoutStatus(element.Document, element.Id, out owner);
                bool flag;
                if (checkoutStatus != CheckoutStatus.OwnedByCurrentUser)
                {
                    if ((int)checkoutStatus != ConstantTable.ReadInt32(40548))
                    {
                        flag = ConstantTable.ReadInt32(40556) != 0;
                    }
                    else
                    {
                        flag = ConstantTable.ReadInt32(40552) != 0;
                    }
                }
                else
                {
                    flag = defaultValue;
                }
                result = flag;
            }
            return result;
        }

        public static bool HasSameId(this Element first, Element second)
        {
            // A null first yields a null id, while a null second yields ObjectHolder.Value, so the
            // two sides are not handled symmetrically.
            return (first != null ? first.Id : null) == (second != null ? second.Id : ObjectHolder.Value);
        }

        public static IEnumerable<ElementId> ToElementIds(this IEnumerable<Element> elements)
        {
            // Null elements are dropped before each remaining element is mapped through the
            // GetElementOwnerId delegate.
            return CollectionHelper.WhereNotNull<Element>(elements)
                .Select<Element, ElementId>(DelegateCache.ElementToIdB ?? (DelegateCache.ElementToIdB = new Func<Element, ElementId>(DelegateCache.Instance.GetElementOwnerId)));
        }

        public static IEnumerable<Element> ToElements(this IEnumerable<ElementId> elementIds, Document document)
        {
            // Ids failing IsValidElementId are skipped; the query is deferred, so
            // document.GetElement runs on each enumeration.
            return from id in elementIds
                   where id.IsValidElementId()
                   select document.GetElement(id);
        }

        public static Element ToElement(this ElementId elementId, Document document)
        {
            return document.GetElement(elementId);
        }

        public static void ClearWorksharingOwner(this Element element)
        {
            // The element is deleted from its document only when it is non-null and still a valid
            // object, so repeated calls on an already deleted element do nothing.
            if (element != null && element.IsValidObject)
            {
                element.Document.Delete(element.Id);
            }
        }

        public static string GetFamilyName(this Family family)
        {
            RevitExtensions.FamilyDocumentReader reader = new RevitExtensions.FamilyDocumentReader();
            reader.TargetFamily = family;
            // DocumentTitle starts as StringHolder.Text, which is what is returned if Retry comes
            // back without any attempt reaching the title assignment.
            reader.DocumentTitle = StringHolder.Text;
            // Each attempt opens and closes the family document; both counts passed to Retry come
            // from ConstantTable.
            RetryHelper.Retry(new Action(reader.OpenFamilyDocument), null, null, ConstantTable.ReadInt32(40560), ConstantTable.ReadInt32(40564));
            return reader.DocumentTitle;
        }

        private sealed class FamilyDocumentReader
        {
            /// <summary>
            /// Set before OpenFamilyDocument runs, which reads it.
            /// </summary>
            public Family TargetFamily;
            public string DocumentTitle;

            /// <summary>
            /// Opens the family as a document of its own, keeps its title and closes it unsaved.
            /// </summary>
            internal void OpenFamilyDocument()
            {
                // EditFamily opens a separate family document, so it has to be closed again after
                // its title has been read.
                Document familyDocument = TargetFamily.Document.EditFamily(TargetFamily);
                DocumentTitle = familyDocument.Title;
                familyDocument.Close(false);
            }
        }
    }
}
