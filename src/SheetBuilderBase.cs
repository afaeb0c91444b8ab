/*
 * Prepares a title block and views before sheets are built from them. Configure stores the
 * document and the title block family and type names, and it must run before TryPrepare, which
 * reads them. TryPrepare looks up the family and type and collects warnings along with the
 * subclass's ValidateViews. It then either stops with an error, asks the user whether to cancel,
 * or succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sheets;

namespace alleBex
{
    abstract class SheetBuilderBase<T, C> where T : PlacementViewBase<C, T> where C : SheetBuilderBase<T, C>
    {
        public Document Document { get; private set; }
        public Family TitleBlockFamily { get; protected set; }
        internal FamilySymbol TitleBlockType { get; private protected set; }
        protected string TitleBlockFamilyName { get; set; }
        internal string TitleBlockTypeName { get; set; }
        public ElementId ViewportTypeId { get; set; } = ElementId.InvalidElementId;
        internal T Views { get; set; }
        /// <summary>
        /// Static, so all builders of the same closed generic type share it; it is cleared after
        /// the first successful TryPrepare, so later runs never prompt.
        /// </summary>
        public static bool PromptOnConfigError { get; set; } = true;
        internal bool AssignTemplate { get; set; } = false;

        public virtual void Configure(Document doc, string tbFamily, string tbType)
        {
            this.Document = doc;
            this.TitleBlockFamilyName = tbFamily;
            this.TitleBlockTypeName = tbType;
        }
        public virtual bool TryPrepare()
        {
            List<string> warnings = new List<string>();

            this.TitleBlockFamily = RevitExtensions.FindFamily(this.Document, this.TitleBlockFamilyName, "", FamilyLoadOptionsHolder.LoadOptions);

            // A missing family warns only when a family name was given.
            if (!StringExtensions.IsNullOrEmpty(this.TitleBlockFamilyName))
            {
                if (this.TitleBlockFamily == null)
                    warnings.Add(string.Format(SheetsResources.ViewSheetsCouldNotFindTitleBlockError, this.TitleBlockFamilyName));
            }
            if (this.TitleBlockFamily != null)
            {
                // Takes the first type whose name contains TitleBlockTypeName, or the first type
                // when that name is empty; null if none match.
                this.TitleBlockType = RevitExtensions.GetElements(this.TitleBlockFamily.GetFamilySymbolIds(), this.Document).Cast<FamilySymbol>().FirstOrDefault(f => StringExtensions.IsNullOrEmpty(this.TitleBlockTypeName) || StringExtensions.ContainsInvariant(f.Name, this.TitleBlockTypeName));
            }

            // A false result fails at once, whatever the warnings.
            if (!ValidateViews(ref warnings))
            {
                Logger.ShowError(BuildErrorMessage(SheetsResources.ViewSheetsGeneralErrorHeader), StringHolder.Text);
                return false;
            }
            if (warnings.Any())
            {
                if (PromptOnConfigError)
                {
                    // Confirming cancels, so it returns false.
                    if (Logger.Confirm(BuildErrorMessage(SheetsResources.ViewSheetsCancelSpoolingConfirmationPrompt), SheetsResources.ViewSheetsCancelSpoolingConfirmationPromptTitle))
                    {
                        return false;
                    }
                }
            }
            PromptOnConfigError = false;
            return true;

            // Union puts an empty string first and drops duplicate warnings, so ["a","b"] joins to
            // "\na\nb", one warning per line.
            string BuildErrorMessage(string header) => header + "\nSee " + LegacyModule.DefaultPropertiesHttpsSheetsHyperlink + string.Join("\n", new string[] { "" }.Union(warnings));
        }

        /// <summary>
        /// Allows every viewport unless a subclass overrides it.
        /// </summary>
        public virtual bool CanPlaceViewport(View view, ViewBuilderBase builder, int index) => true;

        protected abstract bool ValidateViews(ref List<string> warnings);
    }
}
