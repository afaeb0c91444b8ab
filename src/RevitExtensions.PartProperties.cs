/*
 * Extension methods on Revit elements that read a part's length, sort MEP parts by their
 * connectors and part type, and measure the slope between a pair of connectors. Length and slope
 * fall back on TryGetConnectorPair, which uses the given view or else ResourceSource.ActiveView.
 * Fabrication parts are classified by FabricationPartType matching; family instances are
 * classified by family part type, fitting type or category. Slope checks share
 * HorizontalSlopeTolerance, which reads and writes NumericTolerance, so setting it changes that
 * value for all its readers.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;


namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Setting this changes both the near-zero run threshold in GetSlope and the flatness limit
        /// in IsFlat.
        /// </summary>
        public static double HorizontalSlopeTolerance
        {
            get { return NumericTolerance; }
            set { NumericTolerance = value; }
        }


        /// <summary>
        /// Tries the fabrication length, then curve length, then instance length parameter. A
        /// result of exactly 0 (missing, non-double or truly zero) falls back to the distance
        /// between the connector pair, then to the fabrication centerline length.
        /// </summary>
        public static double GetFabricationValue(this Element element, View view = null)
        {
            if (element == null || !element.IsValidObject)
                return 0;

            FabricationPart part = element as FabricationPart;
            // The ?? chain skips only null parameters, so a parameter that exists but is not a
            // Double stops the chain and yields 0 here.
            Parameter size = part?.get_Parameter(BuiltInParameter.FABRICATION_PART_LENGTH) ??
                element.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH) ??
                element.GetParameter(ParameterTypeId.InstanceLengthParam);

            double length;

            if (size != null && size.StorageType == StorageType.Double)
            {
                length = size.AsDouble();
            }
            else
            {
                length = 0.0;
            }

            if (length == 0.0)
            {
                // The distance call runs through RetryHelper.Retry with 3 and 100 as its last
                // arguments; if no connector pair is found, length stays 0.
                if (TryGetConnectorPair(element, out Connector startConnector, out Connector endConnector, (view ?? ResourceSource.ActiveView)))
                    RetryHelper.Retry(() => length = startConnector.Origin.DistanceTo(endConnector.Origin), null, null, 3, 100);
            }

            if (length == 0.0 && part != null)
                length = part.CenterlineLength;

            return length;
        }

        /// <summary>
        /// Uses the same parameter order as GetFabricationValue but has no geometric fallback,
        /// returning defaultValue whenever no Double length parameter is found.
        /// </summary>
        public static double GetParameterValue(this Element element, double defaultValue = 0)
        {
            if (element == null || !element.IsValidObject)
                return defaultValue;

            Parameter size = null;
            FabricationPart part = element as FabricationPart;

            if (part != null)
                size = part.get_Parameter(BuiltInParameter.FABRICATION_PART_LENGTH);

            if (size == null)
                size = element.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH) ??
                    element.GetParameter(ParameterTypeId.InstanceLengthParam);

            if (size == null || size.StorageType != StorageType.Double)
            {
                return defaultValue;
            }

            return size.AsDouble();
        }

        public static bool IsFitting(this Element element)
        {
            if (GetConnectors(element, Array.Empty<ConnectorType>()).Count() != 2)
                return false;

            FabricationPart part = element as FabricationPart;

            if (part != null)
                return FabricationPartType.Elbow.Matches(part);

            // A family instance whose MEPModel is a MechanicalFitting is decided by its elbow type
            // alone; the category check runs only when it is not one.
            FamilyInstance fi = element as FamilyInstance;

            if (fi != null)
            {
                MechanicalFitting mf = fi.MEPModel as MechanicalFitting;

                if (mf != null)
                    return mf.PartType == PartType.Elbow;

                BuiltInCategory[] allowedCategories =
                {
                    BuiltInCategory.OST_PipeFitting,
                    BuiltInCategory.OST_PipeCurves
                };

                if (allowedCategories.Contains(GetCategory(fi)))
                    return true;
            }

            return false;
        }

        public static bool IsFabricationCompatible(this Element element)
        {
            FabricationPart part = element as FabricationPart;

            if (part != null)
                return FabricationPartType.Accessory.Matches(part);

            return false;
        }

        /// <summary>
        /// Non-fabrication elements need exactly two End connectors with a defined domain. They
        /// must also have a part type other than Normal or Union. When both hold, the result is
        /// true when the connectors' Z axes are not collinear within 0.0001.
        /// </summary>
        public static bool IsOpenConnectorPair(this Element element)
        {
            FabricationPart part = element as FabricationPart;

            if (part != null)
                return FabricationPartType.Fitting.Matches(part);

            if (element is FlexPipe || element is FlexDuct)
                return false;

            Connector[] fittingVaildConnectors = GetConnectors(element, Array.Empty<ConnectorType>())
                .Where(x => x.ConnectorType == ConnectorType.End)
                .Where(x => x.Domain != Domain.DomainUndefined)
                .ToArray();

            if (fittingVaildConnectors.Length != 2)
                return false;

            if (!HasSupportedPartType(element))
                return !fittingVaildConnectors[0].CoordinateSystem.BasisZ.IsCollinearWith(fittingVaildConnectors[1].CoordinateSystem.BasisZ, 0.0001);

            return false;
        }

        public static bool HasSupportedPartType(this Element element)
        {
            FabricationPart part = element as FabricationPart;

            // Non-fabrication elements qualify when their family part type is Normal or Union;
            // fabrication parts qualify only when straight.
            if (part == null)
                return CollectionHelper.IsOneOf(element.GetPartType(), new[] { PartType.Normal, PartType.Union });

            return part.IsAStraight();
        }

        public static bool HasConnectors(this Element element)
        {
            if (element != null)
                return GetConnectors(element, Array.Empty<ConnectorType>()).Count() > 0;

            return false;
        }

        public static bool HasMultipleConnectors(this Element element)
        {
            if (element != null && IsValidElement(element))
                return GetConnectors(element, Array.Empty<ConnectorType>()).Count() > 1;

            return false;
        }

        /// <summary>
        /// Returns null for unsupported part types or when no End connector exists.
        /// </summary>
        public static Connector FindFirstConnector(this Element element)
        {
            if (!HasSupportedPartType(element))
                return null;

            return GetConnectors(element, Array.Empty<ConnectorType>()).FirstOrDefault(x => x.ConnectorType == ConnectorType.End);
        }

        /// <summary>
        /// Both sides are rounded to 6 places, so a slope of 0.0208334 becomes 0.020833 and passes
        /// the default tolerance.
        /// </summary>
        public static bool IsWithinTolerance(this Element element, double tolerance = 0.020833333333333332)
        {
            if (element != null && IsValidElement(element))
            {
                return Math.Round(Math.Abs(GetSlope(element)), 6) <= Math.Round(tolerance, 6);
            }

            return false;
        }

        /// <summary>
        /// Returns the absolute rise over horizontal run, with the run taken after moving the end
        /// point to the start's Z. For example, start (0,0,0) and end (3,4,1) give run 5 and slope
        /// 0.2.
        /// </summary>
        public static double GetSlope(this Element element, View view = null)
        {
            if (!TryGetConnectorPair(element, out Connector startConnector, out Connector endConnector, (view ?? ResourceSource.ActiveView)))
                return 0;

            double run = startConnector.Origin.DistanceTo(endConnector.Origin.WithZ(startConnector.Origin.Z));

            // A run within HorizontalSlopeTolerance of zero, as in a vertical element, returns 0
            // instead of dividing by a near-zero run.
            if (!NumericExtensions.IsAlmostEqualTo(run, 0.0, HorizontalSlopeTolerance))
                return Math.Abs(startConnector.Origin.Z - endConnector.Origin.Z) / run;
            else
                return 0;
        }

        public static bool HasSlope(this Element element, View view = null) => GetSlope(element, view).IsNotZero();

        /// <summary>
        /// Since GetSlope returns 0 for vertical runs and for elements without a connector pair,
        /// those count as flat.
        /// </summary>
        public static bool IsFlat(this Element element, View view = null) => GetSlope(element, view) < HorizontalSlopeTolerance;

        /// <summary>
        /// Casts the family's part-type integer to PartType; returns Undefined for elements that
        /// are not family instances, for a missing symbol or family, or for a parameter with no
        /// value.
        /// </summary>
        public static PartType GetPartType(this Element element)
        {
            FamilyInstance familyInstance = element as FamilyInstance;

            if (familyInstance != null)
            {
                FamilySymbol symbol = familyInstance.Symbol;

                Parameter parameter = symbol?.Family?.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);

                if (parameter != null && parameter.HasValue)
                {
                    return (PartType)parameter.AsInteger();
                }
            }

            return PartType.Undefined;
        }
    }
}
