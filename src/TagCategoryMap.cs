/*
 * Builds a two-way lookup between Revit element categories and their tag categories, and supplies
 * an equality comparer that matches Revit elements by id. The first read of
 * TagCategoryMap.Instance scans the active document's categories and pairs each element category
 * with the tag category whose name is its own plus "Tags". It then applies a few fixed pairs on
 * top. Callers query either direction through TryGetTagCategory, TryGetElementCategory or
 * TagCategories. ElementIdComparer is a single shared instance for comparing and hashing elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    #region Get Relationship Tag Info

    internal sealed class TagCategoryMap
    {
        /// <summary>
        /// Filled on the first read of Instance and reused afterwards, so the map reflects
        /// whichever document was active at that moment.
        /// </summary>
        private static TagCategoryMap instance;

        /// <summary>
        /// Both dictionaries are written only through InlineElementCatTagCatPair, which keeps each
        /// one the mirror of the other.
        /// </summary>
        private readonly Dictionary<BuiltInCategory, BuiltInCategory> tagCategoriesByElementCategory = new Dictionary<BuiltInCategory, BuiltInCategory>();

        private readonly Dictionary<BuiltInCategory, BuiltInCategory> elementCategoriesByTagCategory = new Dictionary<BuiltInCategory, BuiltInCategory>();

        private TagCategoryMap()
        {
        }

        public static TagCategoryMap Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TagCategoryMap();
                    instance.FillMap(ResourceSource.ActiveDocument);
                }
                return instance;
            }
        }

        private System.Collections.Generic.Dictionary<Autodesk.Revit.DB.BuiltInCategory, Autodesk.Revit.DB.BuiltInCategory> TagCategoriesByElementCategory
        {
            get
            {
                return this.tagCategoriesByElementCategory;
            }
        }

        private System.Collections.Generic.Dictionary<Autodesk.Revit.DB.BuiltInCategory, Autodesk.Revit.DB.BuiltInCategory> ElementCategoriesByTagCategory
        {
            get
            {
                return this.elementCategoriesByTagCategory;
            }
        }

        private void FillMap(Document doc)
        {
            List<ValueTuple<string, BuiltInCategory>> namesMirrorsFailsafe = new List<ValueTuple<string, BuiltInCategory>>();
            Dictionary<string, BuiltInCategory> duplicateNamesMirrorsFailsafe = new Dictionary<string, BuiltInCategory>();

            foreach (Category category in doc.Settings.Categories.Cast<Category>())
            {
                BuiltInCategory builtInCategory = RevitExtensions.GetBuiltInCategory(category);
                CategoryType categoryType = category.CategoryType;
                // Model, analytical and annotation categories that are not tag categories are still
                // collected as element categories. Every other non-tag category falls through and
                // is skipped.
                if (CollectionHelper.In(categoryType, new CategoryType[] { CategoryType.Model, CategoryType.AnalyticalModel, CategoryType.Annotation }))
                {
                    if (!category.IsTagCategory)
                    {
                        namesMirrorsFailsafe.Add((builtInCategory.ToString(), builtInCategory));
                        continue;
                    }
                }
                if (category.IsTagCategory)
                {
                    // Dictionary.Add throws on a repeated key, so two tag categories that give the
                    // same BuiltInCategory name stop the build.
                    duplicateNamesMirrorsFailsafe.Add(builtInCategory.ToString(), builtInCategory);
                }
            }

            foreach (ValueTuple<string, BuiltInCategory> namesMirrorsFailsafeItem in namesMirrorsFailsafe)
            {
                // Matching is by name: an element category named N pairs with the tag category
                // named N + "Tags". For names containing "DuctSegment", a second try drops the
                // first five characters before appending "Tags"; for example, "ABCDEDuctSegment"
                // is looked up as "DuctSegmentTags". Element categories with no match get no
                // entry.
                if (duplicateNamesMirrorsFailsafe.TryGetValue(namesMirrorsFailsafeItem.Item1 + "Tags", out BuiltInCategory k)
                    || (namesMirrorsFailsafeItem.Item1.Contains("DuctSegment") && duplicateNamesMirrorsFailsafe.TryGetValue(namesMirrorsFailsafeItem.Item1.Substring(5, namesMirrorsFailsafeItem.Item1.Length - 5) + "Tags", out k))
                    )
                {
                    InlineElementCatTagCatPair(namesMirrorsFailsafeItem.Item2, k);
                }
            }

            // Overrides
            InlineElementCatTagCatPair(BuiltInCategory.OST_DuctTerminal, BuiltInCategory.OST_DuctTerminalTags);
            // Together with the line above, these fixed pairs are applied after the name matching,
            // so they overwrite any pair found there for the same element categories.
            InlineElementCatTagCatPair(BuiltInCategory.OST_MechanicalEquipment, BuiltInCategory.OST_MechanicalEquipmentTags);
            InlineElementCatTagCatPair(BuiltInCategory.OST_Rooms, BuiltInCategory.OST_RoomTags);
            InlineElementCatTagCatPair(BuiltInCategory.OST_MEPSpaces, BuiltInCategory.OST_MEPSpaceTags);
            InlineElementCatTagCatPair(BuiltInCategory.OST_MassingZone, BuiltInCategory.OST_MassTags);
        }

        /// <summary>
        /// Returns false, with the out value left at its default, when the element category has no
        /// known tag category.
        /// </summary>
        public bool TryGetTagCategory(BuiltInCategory elementCategory, out BuiltInCategory tagCategory)
        {
            return TagCategoriesByElementCategory.TryGetValue(elementCategory, out tagCategory);
        }

        public bool TryGetElementCategory(BuiltInCategory tagCategory, out BuiltInCategory elementCategory)
        {
            return ElementCategoriesByTagCategory.TryGetValue(tagCategory, out elementCategory);
        }

        public HashSet<BuiltInCategory> TagCategories
        {
            get
            {
                // Builds a new set on each read. Several element categories that share one tag
                // category add it only once.
                return CollectionHelper.ToHashSet(TagCategoriesByElementCategory.Values);
            }
        }

        /// <summary>
        /// Both writes use the indexer, so a later pair for the same key replaces the earlier one
        /// instead of throwing.
        /// </summary>
        private void InlineElementCatTagCatPair(BuiltInCategory elementCategory, BuiltInCategory tagCategory)
        {
            TagCategoriesByElementCategory[elementCategory] = tagCategory;
            ElementCategoriesByTagCategory[tagCategory] = elementCategory;
        }
    }
    #endregion
    #region Routines

    /// <summary>
    /// Treats two Element objects with the same Id as equal, regardless of whether they are the
    /// same object.
    /// </summary>
    internal sealed class ElementIdComparer<T> : IEqualityComparer<T> where T : Autodesk.Revit.DB.Element
    {
        private ElementIdComparer()
        {
        }

        private static readonly ElementIdComparer<T> instance = new ElementIdComparer<T>();

        public static ElementIdComparer<T> Instance
        {
            get
            {
                return ElementIdComparer<T>.instance;
            }
        }

        public bool Equals(T x, T y)
        {
            // A null x gives a null id.
            object x1 = x;
            ElementId x2;
            if (x1 == null)
            {
                x2 = null;
            }
            else
            {
                x2 = ((Element)x1).Id;
            }
            object y1 = (object)y;
            ElementId y2;
            if (y1 == null)
            {
                // For a null y, the id to compare comes from ElementIdCache.Id rather than null.
                y2 = ElementIdCache.Id;
            }
            else
            {
                y2 = ((Element)y1).Id;
            }
            // object.Equals returns true when both ids are null; otherwise it defers to
            // ElementId's own Equals.
            return object.Equals(x2, y2);
        }

        public int GetHashCode(T obj)
        {
            ElementId thisValue = ((Element)(object)obj).Id;
            // A null Id hashes to 0. Otherwise, ElementId's own hash keeps GetHashCode consistent
            // with Equals.
            if ((object)thisValue == null)
                return 0;
            return thisValue.GetHashCode();
        }
    }
    #endregion
}
