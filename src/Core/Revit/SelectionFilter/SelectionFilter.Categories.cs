using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SelectionFilter
{
    public partial class SelectionFilter
    {
        /// <summary>
        /// The categories a filter may choose from: those of the active document.
        /// </summary>
        internal static Func<IEnumerable<Category>> CategoriesEnumeration = () => ActiveUiDocument.CurrentDocument.Settings.Categories.Cast<Category>();

        private int[] allowedCategoryIds;

        /// <summary>
        /// The size parameter that a run filter names for sleeves; none unless set.
        /// </summary>
        internal string Parameter { get; set; }

        internal void SetAllowedCategories(IEnumerable<Category> categories)
        {
            allowedCategoryIds = categories.Select(category => category.Id.IntegerValue).ToArray();
        }

        /// <summary>
        /// Chooses the categories whose elements pass, keeping only allowed ones once any are set.
        /// </summary>
        internal void AllowElementsByCategory(int[] categoryIds)
        {
            CategoryIds = allowedCategoryIds == null ? categoryIds : categoryIds.Where(allowedCategoryIds.Contains).ToArray();
        }
    }
}
