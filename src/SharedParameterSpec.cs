using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A shared parameter asked for by name, with the categories it is bound to. The binding
    /// closures of RevitExtensions match it against the definitions of the shared parameter file.
    /// </summary>
    internal class SharedParameterSpec
    {
        public string Name { get; set; }

        /// <summary>
        /// Null means every category.
        /// </summary>
        public IEnumerable<BuiltInCategory> Categories { get; set; }

        internal bool AppliesTo(BuiltInCategory category)
        {
            return Categories == null || Categories.Contains(category);
        }
    }
}
