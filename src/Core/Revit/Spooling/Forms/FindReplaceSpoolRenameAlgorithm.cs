/*
 * Builds rename proposals by replacing FindText with ReplaceText in each selected item's name. The
 * data source's flag decides whether that name is a spool name or a package display name. Results
 * are produced lazily, one SpoolRenameData per item, holding the old and new names, and MatchCase
 * picks between ReplaceAll and string.Replace.
 */
using System;
using System.Collections.Generic;
namespace alleBex.Core.Revit.Spooling.Forms
{
    internal class FindReplaceSpoolRenameAlgorithm : SpoolRenameAlgorithm
    {
        public string FindText { get; set; }

        public string ReplaceText { get; set; }

        public bool MatchCase { get; set; }

        /// <summary>
        /// Always true, so this algorithm is offered whatever its settings are.
        /// </summary>
        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Runs lazily: the properties are read when the sequence is enumerated, not when this is
        /// called, so changing FindText before enumeration still changes the output.
        /// </summary>
        public override IEnumerable<SpoolRenameData> GenerateRenames(SpoolRenameDataSource selectedItems)
        {
            // An empty search text finds nothing to replace, so no item is renamed.
            if (string.IsNullOrEmpty(FindText)) yield break;

            // Each element of the source deconstructs into a spool and a package record; which one
            // is used depends on the source-wide flag below.
            foreach ((SpoolManagerDataBase spoolData, SheetRecord templateItem) in selectedItems)
            {
                string newName;

                // A package source renames the package display name; the result sets PreFabPackage and
                // leaves Spool null.
                if (selectedItems.RenamingPreFabWithSpoolReference)
                {
                    if (!MatchCase)
                    {
                        newName = StringExtensions.ReplaceAll(templateItem.GetDisplayName(), FindText, ReplaceText);
                    }
                    else
                    {
                        // Ordinal and case-sensitive.
                        newName = templateItem.GetDisplayName().Replace(FindText, ReplaceText);
                    }

                    yield return new SpoolRenameData { PreFabPackage = templateItem, OldName = templateItem.GetDisplayName(), NewName = RevitExtensions.AppendText(newName, "") };
                    continue;
                }

                // Spool case: with MatchCase, SpoolName "A-01", FindText "A" and ReplaceText "B"
                // give "B-01"; PreFabPackage stays null.
                if (!MatchCase)
                {
                    newName = StringExtensions.ReplaceAll(spoolData.SpoolName, FindText, ReplaceText);
                }
                else
                {
                    newName = spoolData.SpoolName.Replace(FindText, ReplaceText);
                }

                yield return new SpoolRenameData { Spool = spoolData, OldName = spoolData.SpoolName, NewName = RevitExtensions.AppendText(newName, "") };
            }
        }

        public override string GetAlgorithmName()
        {
            // The format string gets FindText as argument 0, the boxed MatchCase as 1 and
            // ReplaceText as 2.
            return string.Format(Properties.Resources.FindReplaceAlgorithmName, FindText, (object)MatchCase, ReplaceText);
        }
    }
}
