/*
 * Holds one box-out placement rule: its name, the family and type to place, and sizing values for
 * association, increments, length extension and insulation. The constructor connects a change
 * tracker to GetChangeStatus, which reports the first required text field that is left empty.
 * GetSleeveParameters copies the sizing values into a ManualSleeveParameters object.
 * GetFamilySymbol resolves FamilyName, FamilyType and FilePath to a Revit family symbol and keeps
 * the result in a field that is not serialized.
 */
namespace alleBex.Core.Revit.Sleeves
{
    using System;
    using System.Linq.Expressions;
    using Autodesk.Revit.DB;
    using alleBex.Core.Revit.Sleeves.Forms;
    using alleBex.Core.Revit.UI;

    [Serializable]
    public class BoxOutPlacementDefinition : IStatusProvider, ISleeveParameters
    {
        /// <summary>
        /// Marked NonSerialized, so the tracker is left out of serialized data, as is the cached
        /// symbol below.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker changeTracker;

        [NonSerialized]
        private FamilySymbol boxOutFamilySymbol;

        public BoxOutPlacementDefinition()
        {
            // The tracker's first argument is true only when the constant looked up under 6572 is
            // nonzero, and its callback is this instance's GetChangeStatus.
            this.changeTracker =
                new ChangeTracker(ConstantProvider.GetValue(6572) != 0, this.GetChangeStatus);
        }

        public string RuleName { get; set; }

        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        public string FilePath { get; set; }

        public BoxOutAssociationMethod AssociationMethod { get; set; }

        public double AssociationValue { get; set; }

        public IncrementByOption IncrementMethod { get; set; }

        public double IncrementHeightValue { get; set; }

        public double IncrementWidthValue { get; set; }

        public double LengthExtensionValue { get; set; }

        public bool EvaluateInsulation { get; set; }

        public ChangeTracker StatusInfo => this.changeTracker;


        private FamilySymbol BoxOutFamilySymbol
        {
            get => this.boxOutFamilySymbol;
            set => this.boxOutFamilySymbol = value;
        }

        /// <inheritdoc />
        public ManualSleeveParameters GetSleeveParameters()
        {
            // A new object is built on each call, so changing the returned parameters does not
            // change this definition.
            var sleeveParameters = new ManualSleeveParameters();
            sleeveParameters.BoxOut = this.AssociationMethod;
            sleeveParameters.AssociationValue = this.AssociationValue;
            sleeveParameters.IncrementHeightBy = this.IncrementHeightValue;
            sleeveParameters.IncrementWidthFactor = this.IncrementWidthValue;
            sleeveParameters.LengthExtension = this.LengthExtensionValue;
            sleeveParameters.EvaluateInsulation = this.EvaluateInsulation;

            return sleeveParameters;
        }

        private string GetChangeStatus()
        {
            // The checks run in the order RuleName, FamilyName, FamilyType, and only the first
            // null or empty one is reported. For example, with RuleName set and FamilyName empty,
            // the result starts with "Family: ".
            if (string.IsNullOrEmpty(this.RuleName))
            {
                return "Rule Name :" + GridBinder.GetDisplayText(this, (BoxOutPlacementDefinition x) => x.RuleName);
            }

            if (string.IsNullOrEmpty(this.FamilyName))
            {
                return "Family: " +
                       GridBinder.GetDisplayText(this, (BoxOutPlacementDefinition x) => x.FamilyName);
            }

            if (string.IsNullOrEmpty(this.FamilyType))
            {
                return "Family Type: " +
                       GridBinder.GetDisplayText(this, (BoxOutPlacementDefinition x) => x.FamilyType);
            }

            // Null means all three required fields are filled in.
            return null;
        }

        /// <summary>
        ///     Construct the box out family.
        /// </summary>
        /// <param name="document">The current document.</param>
        /// <returns>The initialized box out family symbol.</returns>
        public FamilySymbol GetFamilySymbol(Document document)
        {
            // The symbol is cached after the first successful lookup and looked up again when it is
            // no longer valid or does not match the document or the family fields; a null result is
            // retried on the next call.
            var symbol = this.BoxOutFamilySymbol;

            // Names are compared with case-sensitive string inequality, so a renamed family or
            // type, or a different document, forces a new lookup.
            if (symbol == null || !symbol.IsValidObject || !symbol.Document.Equals(document) ||
                symbol.FamilyName != this.FamilyName || symbol.Name != this.FamilyType)
            {
                // One assignment updates both the cache and the local. FilePath is passed to the
                // lookup but is not part of the check above, so changing only FilePath keeps the
                // cached symbol.
                this.BoxOutFamilySymbol = symbol = RevitExtensions.GetFamilySymbol(
                    document, this.FamilyName, this.FamilyType, this.FilePath);
            }

            return symbol;
        }
    }
}
