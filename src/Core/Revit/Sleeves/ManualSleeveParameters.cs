using System.Globalization;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// The sleeve that one placement makes: its family and type, its size and how the size is
    /// worked out from the element that it sleeves.
    /// </summary>
    public class ManualSleeveParameters
    {
        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double Length { get; set; }

        public bool IsBoxOut { get; set; }

        /// <summary>
        /// The size parameter, the family type and the family name, joined by the separator.
        /// </summary>
        public string ParameterNames { get; set; }

        public bool EvaluateInsulation { get; set; }

        public double IncrementWidthFactor { get; set; }

        public double IncrementLengthFactor { get; set; }

        public double IncrementHeightBy { get; set; }

        public double LengthExtension { get; set; }

        public BoxOutAssociationMethod BoxOut { get; set; }

        public double AssociationValue { get; set; }

        /// <summary>
        /// Family, type and size, e.g. "Sleeve Round 0.5 x 0.5 x 1".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} {1} {2} x {3} x {4}", FamilyName, FamilyType, Width, Height, Length);
        }
    }
}
