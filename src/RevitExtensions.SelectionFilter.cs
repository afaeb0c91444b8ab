using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The elements followed by the insulation that each of them hosts.
        /// </summary>
        public static IEnumerable<Element> WithPartInsulation(this IEnumerable<Element> elements)
        {
            Element[] parts = elements.ToArray();
            return parts.Concat(CollectionHelper.WhereNotNull(parts.Select(GetDependentElement)));
        }

        /// <summary>
        /// False when the element is hidden in the view.
        /// </summary>
        public static bool IsVisibleInView(this Element element, View view)
        {
            return !element.IsHidden(view);
        }

        /// <summary>
        /// The label of a built-in parameter stored by its enum name; any other name comes back as
        /// it is, and so does every name when keepBuiltInName is set.
        /// </summary>
        public static string NiceName(this string name, bool keepBuiltInName, Document document)
        {
            if (!keepBuiltInName && Enum.TryParse(name, out BuiltInParameter builtInParameter))
            {
                return LabelUtils.GetLabelFor(builtInParameter);
            }
            return name;
        }
    }
}
