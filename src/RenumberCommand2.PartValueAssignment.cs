using Autodesk.Revit.DB;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal partial class RenumberCommand2
    {
        /// <summary>
        /// Only assemblies can be picked when renumbering by spool.
        /// </summary>
        private static bool IsAssemblySelectable(Element element)
        {
            return element is AssemblyInstance;
        }

        /// <summary>
        /// Elements that are still in the document can be isolated in the view.
        /// </summary>
        private static bool IsIsolatableElement(Element element)
        {
            return element != null && element.IsValidObject;
        }

        private sealed partial class PartValueAssignment
        {
            /// <summary>
            /// The value is reused for a part of the same rule that is made like the recorded part;
            /// the rule's ignored fields are not compared.
            /// </summary>
            public bool Matches(RenumberConfigurationRulesData rule, Element element)
            {
                return RenumberRule == rule
                    && element is FabricationPart part
                    && Part.IsSameAs(part, rule.GetAllIgnoredFields());
            }
        }
    }
}
