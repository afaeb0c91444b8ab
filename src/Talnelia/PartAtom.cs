using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Talnelia.Autodesk.Revit.PartAtom
{
    /// <summary>
    /// The part atom of a family file: the Atom entry that a family file carries, with its
    /// categories and the family's types (parts).
    /// </summary>
    public sealed class PartAtom
    {
        public IEnumerable<Category> Categories { get; set; }

        public Family Family { get; set; }
    }

    public sealed class Category
    {
        public string Term { get; set; }

        public string Scheme { get; set; }
    }

    public sealed class Family
    {
        public IEnumerable<Part> Parts { get; set; }
    }

    public sealed class Part
    {
        public string Name { get; set; }
    }

    public static class PartAtomConvert
    {
        private const string EntryStart = "<entry";
        private const string EntryEnd = "</entry>";

        /// <summary>
        /// Reads the part atom from a family file: the file keeps the entry as XML text. Returns
        /// null when the file holds no entry, or when reading fails and throwOnError is off.
        /// </summary>
        public static PartAtom FromFamilyFile(string familyFilePath, bool throwOnError)
        {
            try
            {
                string text = Encoding.UTF8.GetString(File.ReadAllBytes(familyFilePath));
                int start = text.IndexOf(EntryStart, StringComparison.Ordinal);
                int end = start < 0 ? -1 : text.IndexOf(EntryEnd, start, StringComparison.Ordinal);
                if (end < 0)
                {
                    return null;
                }
                XElement entry = XElement.Parse(text.Substring(start, end + EntryEnd.Length - start));
                XElement family = Children(entry, "family").FirstOrDefault();
                return new PartAtom
                {
                    Categories = Children(entry, "category").Select(category => new Category
                    {
                        Term = ChildValue(category, "term"),
                        Scheme = ChildValue(category, "scheme")
                    }).ToArray(),
                    Family = new Family
                    {
                        Parts = family == null
                            ? Array.Empty<Part>()
                            : Children(family, "part").Select(part => new Part { Name = ChildValue(part, "title") }).ToArray()
                    }
                };
            }
            catch (Exception) when (!throwOnError)
            {
                return null;
            }
        }

        private static IEnumerable<XElement> Children(XElement element, string localName)
        {
            return element.Elements().Where(child => child.Name.LocalName == localName);
        }

        private static string ChildValue(XElement element, string localName)
        {
            return Children(element, localName).FirstOrDefault()?.Value;
        }
    }
}
