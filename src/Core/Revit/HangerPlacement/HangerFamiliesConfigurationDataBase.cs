/*
 * Finds the hanger family types in a Revit document and holds hanger settings shared by derived
 * configurations. GetHangerFamilySymbols collects Generic Model family symbols and filters them in
 * turn through the derived class's predicate, two required name fragments and a revision test
 * against HangerFamilyMinimumVersion. It then sorts them by family name and can keep only each
 * family's highest revision. Derived classes supply the predicate, the minimum revision and the
 * profiles.
 */
namespace alleBex.Core.Revit.HangerPlacement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Mechanical;
    using alleBex.Core.Revit;
    using alleBex.Core.Revit.Framework;
    using alleBex.Core.Revit.HangerPlacement;

    [Serializable]
    public abstract class HangerFamiliesConfigurationDataBase : ConfigurationDataBase
    {
        /// <summary>
        /// Stored as an HTML color string so it serializes as text; the default is Color.Red
        /// converted by ColorTranslator.
        /// </summary>
        public string ClashHighlightColor { get; set; } = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Red);

        protected HangerFamiliesConfigurationDataBase() { }

        /// <summary>
        /// Set by the start: the document's hanger families configuration.
        /// </summary>
        internal static new Func<Document, HangerFamiliesConfigurationDataBase> Instance { get; set; }

        internal override string RevitFieldName => HangerFamiliesConfigurationData.FieldName;

        internal abstract HangerFamiliesConfigurationProfileBase[] GetProfiles();

        internal abstract Predicate<FamilySymbol> HangerFamilyParameterCheck { get; }

        internal abstract int HangerFamilyMinimumVersion { get; }

        internal IEnumerable<FamilySymbol> GetHangerFamilySymbols(Document document, bool getHighestRevision)
        {
            // The derived-class predicate is the first filter and sees every Generic Model family
            // symbol in the document.
            var typeSymbols = new FilteredElementCollector(document).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_GenericModel).Cast<FamilySymbol>().Where(this.HangerFamilyNameCheck);
            // Keeps only family names that contain both ParameterIds strings, then drops symbols
            // the revision check rejects.
            IEnumerable<FamilySymbol> typeSymbolsWithParameter = typeSymbols.Where(x => x.FamilyName.Contains(ParameterIds.GetString(240724))).Where(x => x.FamilyName.Contains(ParameterIds.GetString(240735))).Where(this.HangerFamilyRevisionCheck);
            // Sorting here also fixes the order of the groups built below, because GroupBy keeps
            // groups in first-seen order.
            typeSymbolsWithParameter = typeSymbolsWithParameter.OrderBy(x => x.FamilyName);

            if (getHighestRevision)
            {
                // Groups symbols by the family name without its trailing digits and keeps the one
                // with the highest trailing number; int.Parse throws if the name has no trailing
                // digits.
                typeSymbolsWithParameter = typeSymbolsWithParameter.Select(x => (x, x.FamilyName.Substring(ConstantTable.GetInt32(77116), x.FamilyName.Length - StringExtensions.GetTrailingDigits(x.FamilyName).Length), int.Parse(StringExtensions.GetTrailingDigits(x.FamilyName)))).GroupBy(x => x.Item2).Select(group => group.OrderByDescending(x => x.Item3).First().Item1);
            }

            // The LINQ query is deferred, so the document is collected again each time the result
            // is enumerated.
            return typeSymbolsWithParameter;
        }

        private bool HangerFamilyNameCheck(FamilySymbol fs)
        {
            return this.HangerFamilyParameterCheck(fs);
        }

        private bool HangerFamilyRevisionCheck(FamilySymbol fs)
        {
            // The trailing digits of the family name are read as its revision; whether that number
            // is below HangerFamilyMinimumVersion is compared with a constant-table value.
            if (int.TryParse(StringExtensions.GetTrailingDigits(fs.FamilyName), out var revisionNumber))
            {
                return (revisionNumber < this.HangerFamilyMinimumVersion ? 1 : 0) == ConstantTable.GetInt32(35948);
            }
            // Names without a parsable trailing number get a fixed answer taken from the constant
            // table.
            return ConstantTable.GetInt32(35952) != 0;
        }
    }
}
