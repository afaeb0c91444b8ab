namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Linq;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.DB;

    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Only loaded links are kept, keyed by linked document title. If two loaded links share
        /// a title, the first one is kept.
        /// </summary>
        public static Dictionary<string, (RevitLinkInstance, Document)> ToLinkedDocumentDictionary(this Document document)
        {
            return document.GetRevitLinkInstances()
                .Select(link => (link, link.GetLinkDocument()))
                .Where(pair => !ReferenceEquals(null, pair.Item2))
                .OrderBy(pair => pair.Item2.Title)
                .GroupBy(pair => pair.Item2.Title)
                .ToDictionary(group => group.Key,
                              group => group.First());
        }


        public static IEnumerable<RevitLinkInstance> GetRevitLinkInstances(this Document document)
        {
            var links = new FilteredElementCollector(document)
              .OfClass(typeof(RevitLinkInstance))
              .OfCategory(BuiltInCategory.OST_RvtLinks)
              .OfType<RevitLinkInstance>();

            return links.OrderBy(link => link.Name);
        }

        public static RevitLinkInstance FindLinkInstance(this Document hostDocument, Document linkedDocument)
        {
            // If the host title contains the linked title, as when both are the same model, no
            // search is made and null is returned.
            if (StringExtensions.ContainsInvariant(hostDocument.Title, linkedDocument.Title)) return null;

            // The first link instance of a model with this title is returned, also where the model
            // is linked more than once. Links whose document is not loaded never match.
            return hostDocument.GetRevitLinkInstances().FirstOrDefault(link => link.GetLinkDocument()?.Title == linkedDocument.Title);
        }

        
        /// <summary>
        /// Families are reached through their types, so a family with no type is not listed.
        /// DistinctBy drops the repeats from types sharing one family.
        /// </summary>
        public static IEnumerable<Family> GetFamilies(this Document document)
        {
            var symbols = new FilteredElementCollector(document)
              .OfClass(typeof(FamilySymbol))
              .Cast<FamilySymbol>();

            return symbols
              .Select(symbol => symbol.Family)
              .DistinctBy(family => family.Id.IntegerValue);
        }

        /// <summary>
        /// Finds an existing Family with the specified name in the document. Optionally loads the Family
        /// if familyPath is given and the Family is not currently loaded or load options are given.
        /// </summary>
        /// <param name="document">Document instance</param>
        /// <param name="familyName">Existing Family name</param>
        /// <param name="familyPath">Load Family from the path</param>
        /// <param name="loadOptions">Default familyLoadOptions will be used if not specified</param>
        public static Family LoadFamily(this Document document, string familyName, string familyPath, IFamilyLoadOptions loadOptions = null)
        {
            var context = new FamilyLoadContext
            {
                TargetDocument = document,
                FamilyName = familyName,
                LoadOptions = loadOptions,
                FilePath = familyPath
            };
            var family = context.FindFamily();

            // An already loaded family is loaded again only when load options are given. Nothing
            // is loaded without a file path.
            if (ReferenceEquals(null, family) || !ReferenceEquals(null, context.LoadOptions))
                if (!string.IsNullOrEmpty(context.FilePath))
                {
                    RunInTransaction(context.TargetDocument, InstanceHolder586.Invoke(TransactionNameSource.Invoke(), context.FamilyName), context.LoadFamily);
                    // The family is looked up by name again after the load, so this stays null if
                    // the file's family has another name.
                    family = context.FindFamily();
                }
            return family;
        }

        /// <param name="typeName">Family type. If family name is specified, then the first available type is returned.</param>
        /// <param name="familyPath">Load and activate Family from the path</param>
        public static FamilySymbol GetOrLoadFamilySymbol(this Document document, string typeName, string familyName, string familyPath)
        {
            var filter = new FamilySymbolNameFilter { TargetName = typeName };
            var symbol = FindFamilySymbol(document, filter.TargetName, familyName);
            if (ReferenceEquals(null, symbol))
                if (!ReferenceEquals(null, familyPath))
                {
                    var family = LoadFamily(document, familyName, familyPath, FamilyLoadOptionsHolder.LoadOptions);
                    if (!ReferenceEquals(null, family))
                        symbol = family.GetFamilySymbolIds().Select<ElementId, Element>(document.GetElement).Cast<FamilySymbol>().FirstOrDefault(filter.HasMatchingFamilyName);
                }
            if (!ReferenceEquals(null, symbol))
                if (!symbol.IsActive)
                {
                    // A SubTransaction can only start while a transaction is open on the document.
                    // The type is activated and the model regenerated before the type is returned.
                    var transaction = new SubTransaction(document);
                    try
                    {
                        var startStatus = transaction.Start();
                        symbol.Activate();
                        document.Regenerate();
                        var commitStatus = transaction.Commit();
                    }
                    finally
                    {
                        transaction?.Dispose();
                    }
                }

            return symbol;
        }


        /// <param name="familyName">Family name. If family name is specified, then the first available type is returned.</param>
        /// <param name="typeName">This is required when family name is not specified</param>
        public static FamilySymbol FindFamilySymbol(this Document document, string typeName, string familyName = null)
        {
            var lookup = new FamilySymbolLookup { TypeName = typeName };
            IEnumerable<ElementId> symbolIds;
            // Without a family name, every type of every family is searched, and the first whose
            // type name matches wins.
            if (StringExtensions.IsNullOrEmpty(familyName))
                symbolIds = GetFamilies(document).SelectMany(family => family.GetFamilySymbolIds());
            else
            {
                // The path is null, so this only looks the family up and never loads it.
                var family = LoadFamily(document, familyName, null, FamilyLoadOptionsHolder.LoadOptions);
                if (ReferenceEquals(null, family))
                    symbolIds = ElementIdEnumerableHolder.ElementIds;
                else
                    symbolIds = family.GetFamilySymbolIds();
            }

            return symbolIds?.Select<ElementId, Element>(document.GetElement).Cast<FamilySymbol>().FirstOrDefault(lookup.MatchesTypeName);
        }

        public static IList<T> CopyMissingElements<T>(this Document document, IEnumerable<string> names, string sourceName, CopyPasteOptions options = null) where T : Element
        {
            // The set drops repeated names before the count check.
            var requiredNames = new HashSet<string>(names);
            var elements = new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>().Where(element => requiredNames.Contains(element.Name)).ToList();

            if (elements.Count == requiredNames.Count)
                return elements;

            var missingNames = new HashSet<string>(requiredNames.Except(elements.Select(element => element.Name)));

            // Copied elements are appended after the existing ones, not in the order of names.
            elements.AddRange(CopyNamedElements<T>(document, missingNames, sourceName, null, options));

            return elements;
        }

    }
}
