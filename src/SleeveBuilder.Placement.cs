using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// Places one sleeve on a pass-through: the family of the manual parameters, or else of the
        /// placement's rule, at the middle of the pass-through on the nearest level, turned to the
        /// pass-through and sized from the part. With alignment locks on, the sleeve is locked to
        /// the part in each section view. When no family is found, no sleeve is placed and the
        /// message names the pass-through's position.
        /// </summary>
        internal (FamilyInstance Instance, string Message) PlaceSleeve(Document document, SleevesConfigurationData configuration, SleevePlacement placement, ManualSleeveParameters manualParameters, ViewSection firstSection, ViewSection secondSection, ViewSection thirdSection)
        {
            var parameters = manualParameters ?? placement.Definition.GetSleeveParameters();
            var symbol = manualParameters != null
                ? RevitExtensions.GetFamilySymbol(document, manualParameters.FamilyName, manualParameters.FamilyType, null)
                : placement.Definition.GetSleeveFamilySymbol(document);
            if (symbol == null)
            {
                return (null, FormatCoordinates(placement.PassThroughOrigin));
            }

            var part = placement.PassThrough;
            var insulation = parameters.EvaluateInsulation ? part.InsulationWidth : 0.0;
            var dimensions = new SleeveDimensions(
                placement,
                parameters.IncrementWidthFactor,
                parameters.LengthExtension,
                parameters.IncrementHeightBy,
                part.FullWidth + 2.0 * insulation,
                part.Height + 2.0 * insulation,
                part.FullWidth / 2.0 + insulation);

            var instance = CreateSleeveInstance(document, configuration, symbol, placement.PassThroughOrigin, placement.PassThroughDirection, new[] { placement }, dimensions);

            if (configuration.PlaceAlignmentLocks)
            {
                var record = new SleeveRecord2
                {
                    Definition = placement.Definition,
                    Connector = part,
                    Document = document,
                    Point = placement.PassThroughOrigin,
                    Instance = instance
                };
                foreach (var section in new[] { firstSection, secondSection, thirdSection }.Where(section => section != null))
                {
                    record.TryCutInView(section);
                }
            }

            return (instance, null);
        }

        /// <summary>
        /// Places one box-out over a batch of pass-throughs in one host: the box-out family of the
        /// rule, or of the manual parameters, at the middle of the batch's profile points, sized to
        /// their extent on the first pass-through's face and turned to that face.
        /// </summary>
        private void UseSleevesConfigurationsForHost(Document document, SleevesConfigurationData configuration, SleevePlacement[] sleeves, BoxOutPlacementDefinition boxOutDefinition, ManualSleeveParameters manualParameters)
        {
            var parameters = manualParameters ?? boxOutDefinition.GetSleeveParameters();
            var symbol = manualParameters != null
                ? RevitExtensions.GetFamilySymbol(document, manualParameters.FamilyName, manualParameters.FamilyType, null)
                : boxOutDefinition.GetFamilySymbol(document);
            if (symbol == null)
            {
                return;
            }

            var first = sleeves.First();
            var (profilePoints, profileMidPoint) = BuildConnectorPoints(sleeves, parameters.LengthExtension, parameters.EvaluateInsulation);

            var face = first.Face1;
            var faceFrame = Transform.Identity;
            faceFrame.Origin = face.Origin;
            faceFrame.BasisX = face.XVector;
            faceFrame.BasisY = face.YVector;
            faceFrame.BasisZ = face.FaceNormal;
            var (height, length, width) = ComputeFaceExtents(faceFrame, face, profilePoints);

            var dimensions = new SleeveDimensions(
                first,
                parameters.IncrementWidthFactor,
                parameters.LengthExtension,
                parameters.IncrementHeightBy,
                height,
                length,
                width);

            var instance = CreateSleeveInstance(document, configuration, symbol, profileMidPoint, face.FaceNormal, sleeves, dimensions);
            foreach (var sleeve in sleeves)
            {
                sleeve.PlacedSleeve = instance;
            }
        }

        private FamilyInstance CreateSleeveInstance(Document document, SleevesConfigurationData configuration, FamilySymbol symbol, XYZ location, XYZ direction, SleevePlacement[] placements, SleeveDimensions dimensions)
        {
            if (!symbol.IsActive)
            {
                symbol.Activate();
            }

            var (level, _) = GetSleeveLevelAndPoint(configuration, location, placements.Select(placement => placement.PassThrough.Element));
            var instance = document.Create.NewFamilyInstance(location, symbol, level, StructuralType.NonStructural);
            RotateFamilyInstance(instance, direction);
            ApplySleeveParameters(instance, configuration, dimensions);
            return instance;
        }

        /// <summary>
        /// The outline of a rectangular pass-through cut by the host's two faces.
        /// </summary>
        private static IEnumerable<XYZ> GetRectangleProfilePoints(SleevePlacement placement, double clearance, bool includeDepth)
        {
            return new LineEnumerators { Clearance = clearance, IncludeDepth = includeDepth }.GetOutlinePoints(placement);
        }

        /// <summary>
        /// Points round a round pass-through cut by the host's two faces.
        /// </summary>
        private static IEnumerable<XYZ> GetCircleProfilePoints(SleevePlacement placement, double clearance, bool includeDepth)
        {
            return new LineEnumerators { Clearance = clearance, IncludeDepth = includeDepth }.GetCornerPoints(placement);
        }

        /// <summary>
        /// The frame of the element's connector whose axis runs along the direction; an element
        /// without one gets a frame built round the direction, at the origin.
        /// </summary>
        internal static Transform CreateTransform(Element element, XYZ direction)
        {
            var axis = direction.Normalize();
            var connector = RevitExtensions.GetConnectors(element, Array.Empty<ConnectorType>())
                .FirstOrDefault(c => c.CoordinateSystem.BasisZ.CrossProduct(axis).GetLength() < 1.0E-6);
            if (connector != null)
            {
                return connector.CoordinateSystem;
            }

            var transform = Transform.Identity;
            transform.BasisZ = axis;
            transform.BasisX = (Math.Abs(axis.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(axis).Normalize();
            transform.BasisY = axis.CrossProduct(transform.BasisX);
            return transform;
        }

        /// <summary>
        /// The parameter names to try for one label: the names as given, then with the
        /// separator character replaced.
        /// </summary>
        private static IEnumerable<string> YieldLabels(string names)
        {
            return new CharRangeIterator(ConstantTable.ReadInt32(70756)) { Source = names };
        }
    }
}
