using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    /// <summary>
    /// A text editor for a name built from parameter values; its repository item keeps the parameter
    /// names that the name may use.
    /// </summary>
    internal class DynamicNameTextEdit : ButtonEdit
    {
        public new RepositoryItemDynamicNameTextEdit Properties => (RepositoryItemDynamicNameTextEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDynamicNameTextEdit();
        }
    }

    internal class RepositoryItemDynamicNameTextEdit : RepositoryItemButtonEdit
    {
        public List<string> ParameterNames { get; private set; } = new List<string>();

        /// <summary>
        /// Adds the names not yet offered, keeping the ones already there.
        /// </summary>
        public void AddParameterNames(IEnumerable<string> names)
        {
            ParameterNames.AddRange(names.Where(x => !ParameterNames.Contains(x)).Distinct());
        }

        /// <summary>
        /// Replaces the offered names.
        /// </summary>
        public void SetDynamicNames(IEnumerable<string> names)
        {
            ParameterNames.Clear();
            AddParameterNames(names);
        }

        protected override void AssignCore(RepositoryItem item)
        {
            base.AssignCore(item);
            if (item is RepositoryItemDynamicNameTextEdit source)
            {
                ParameterNames = source.ParameterNames;
            }
        }
    }
}
