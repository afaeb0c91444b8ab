/*
 * Tree node holding either a group name or a Revit category, set by whichever constructor built
 * it, plus a settable selection flag.
 */
using alleBex.Core.Revit.UI;
using Autodesk.Revit.DB;

namespace alleBex
{
    partial class CategoryTreeNode : TreeListNodeBase
    {
        private readonly Category _category;

        private readonly string _groupName;
        private bool _isSelected;

        public CategoryTreeNode(string name)
        {
            _groupName = name;
        }

        public CategoryTreeNode(Category category)
        {
            _category = category;
        }

        public Category Category => _category;

        public string DisplayName => IsGroup ? GroupName : Category?.Name ?? "";

        public string GroupName => _groupName;

        /// <summary>
        /// Any node without a category counts as a group, including one built from a null category,
        /// whose DisplayName is then null.
        /// </summary>
        public bool IsGroup => _category == null;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
    }
}
