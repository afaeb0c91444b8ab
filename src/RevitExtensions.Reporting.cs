using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The elements of a group; with recursive, the members of its nested groups follow their
        /// group, and without includeGroups the nested groups themselves are left out.
        /// </summary>
        public static IEnumerable<Element> GetMemberList(this Group group, bool recursive, bool includeGroups)
        {
            foreach (Element member in group.GetMemberIds().Select(group.Document.GetElement).Where(e => e != null))
            {
                Group nested = member as Group;
                if (nested == null || includeGroups)
                {
                    yield return member;
                }
                if (nested != null && recursive)
                {
                    foreach (Element nestedMember in GetMemberList(nested, recursive, includeGroups))
                    {
                        yield return nestedMember;
                    }
                }
            }
        }
    }
}
