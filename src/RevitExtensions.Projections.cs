/*
 * Geometry and document helpers for Revit, written as static extension methods: projecting points
 * onto planes and lines, listing bounding box corners, joining collinear lines that meet at an
 * endpoint, binding shared parameters, mapping built-in categories and testing built-in parameter
 * ids. The methods do not depend on each other, except that the two IsBuiltInParameter overloads
 * chain. The only outside state they change is the application's shared parameter file setting,
 * which BindSharedParameters switches and may switch back. Tolerances, endpoint indices and flags
 * come from ConstantTable reads rather than literals.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static XYZ ProjectOntoPlane(this Plane plane, XYZ point)
        {
            double distance;
            // Delegates to the overload with an out distance and discards that distance.
            return plane.ProjectOntoPlane(point, out distance);
        }

        public static XYZ ProjectOntoPlaneUV(this Plane plane, XYZ point)
        {
            UV uv = default;
            double distance = 0;

            plane.Project(point, out uv, out distance);

            // The plane origin is not added, so the result is the in-plane offset from the origin:
            // with origin (10,0,0), XVec along X and YVec along Y, point (12,3,5) gives U=2, V=3
            // and returns (2,3,0).
            return plane.XVec.Multiply(uv.U)
                   + plane.YVec.Multiply(uv.V);
        }

        public static XYZ[] GetCorners(this BoundingBoxXYZ boundingBox)
        {
            var min = boundingBox.GetMinWorld();
            var max = boundingBox.GetMaxWorld();

            // The index bits select the coordinates: bit 2 picks X, bit 1 picks Y and bit 0 picks
            // Z, each from max when set. So index 5 (binary 101) is (max.X, min.Y, max.Z).
            var corners = new XYZ[8];

            corners[0] = new XYZ(min.X, min.Y, min.Z);
            corners[1] = new XYZ(min.X, min.Y, max.Z);
            corners[2] = new XYZ(min.X, max.Y, min.Z);
            corners[3] = new XYZ(min.X, max.Y, max.Z);
            corners[4] = new XYZ(max.X, min.Y, min.Z);
            corners[5] = new XYZ(max.X, min.Y, max.Z);
            corners[6] = new XYZ(max.X, max.Y, min.Z);
            corners[7] = new XYZ(max.X, max.Y, max.Z);

            return corners;
        }

        public static Line ConnectEndpoints(this Line line, Line otherLine)
        {
            // Null or non-collinear input yields null rather than an exception, and the
            // collinearity tolerance comes from the table.
            if (line == null || otherLine == null || !line.Direction.IsCollinearWith(otherLine.Direction, ConstantTable.ReadDouble(41884)))
            {
                return null;
            }

            // The four checks test endpoint pairings in order, with the indices read from the
            // table. The first coincident pair returns a bound line between the endpoints named in
            // that branch. If no pair touches, the method returns null.
            if (line.GetEndPoint(ConstantTable.ReadInt32(41892)).IsCoincidentWith(otherLine.GetEndPoint(ConstantTable.ReadInt32(41896))))
            {
                return Line.CreateBound(line.GetEndPoint(ConstantTable.ReadInt32(41900)), otherLine.GetEndPoint(ConstantTable.ReadInt32(41904)));
            }

            if (line.GetEndPoint(ConstantTable.ReadInt32(41908)).IsCoincidentWith(otherLine.GetEndPoint(ConstantTable.ReadInt32(41912))))
            {
                return Line.CreateBound(line.GetEndPoint(ConstantTable.ReadInt32(41916)), otherLine.GetEndPoint(ConstantTable.ReadInt32(41920)));
            }

            if (line.GetEndPoint(ConstantTable.ReadInt32(41924)).IsCoincidentWith(otherLine.GetEndPoint(ConstantTable.ReadInt32(41928))))
            {
                return Line.CreateBound(line.GetEndPoint(ConstantTable.ReadInt32(41932)), otherLine.GetEndPoint(ConstantTable.ReadInt32(41936)));
            }

            if (line.GetEndPoint(ConstantTable.ReadInt32(41940)).IsCoincidentWith(otherLine.GetEndPoint(ConstantTable.ReadInt32(41944))))
            {
                return Line.CreateBound(line.GetEndPoint(ConstantTable.ReadInt32(41948)), otherLine.GetEndPoint(ConstantTable.ReadInt32(41952)));
            }

            return null;
        }

        public static XYZ ClosestPointOnLine(this Line line, XYZ point)
        {
            IntersectionResult projection = line.Project(point);

            // The parameter from Project is passed to Evaluate, and the table value decides
            // whether that parameter is read as normalized.
            return line.Evaluate(projection.Parameter, ConstantTable.ReadInt32(41980) != 0);
        }

        public static DefinitionFile BindSharedParameters
            <TBinding>
            (this Document document,
            string sharedParameterFilePath,
            Dictionary<string, IEnumerable<BuiltInCategory>> categoriesByGroup,
            bool restoreOriginalFile,
            Func<Definition, bool> definitionFilter = null
            )
            where TBinding : ElementBinding
        {
            if (string.IsNullOrEmpty(sharedParameterFilePath))
            {
                throw new ArgumentException("ErMsg.Document.SharedParameterFilePathNullOrEmpty" + ": " + sharedParameterFilePath);
            }

            Autodesk.Revit.ApplicationServices.Application app = document.Application;
            string originalFileName = app.SharedParametersFilename;
            // When the requested file is already the current one, there is nothing to switch, and
            // restoreOriginalFile is replaced by a table flag.
            if (sharedParameterFilePath != originalFileName)
            {
                app.SharedParametersFilename = sharedParameterFilePath;
            }
            else
            {
               restoreOriginalFile = ConstantTable.ReadInt32(41984) != 0;
            }
            
            var definitionFile = app.OpenSharedParameterFile();
            var definitionsToBind = new List<(DefinitionGroup, Definition)>();

            if (definitionFilter == null)
            {
                // With no filter supplied, every definition in the matching groups is kept.
                definitionFilter = definition => true;
            }

            try
            {
                var groups = definitionFile.Groups;
     
                // Groups are chosen only by name matching a key of categoriesByGroup. Groups whose
                // names are not keys are skipped.
                foreach (var definitionGroup in groups.Where(group => categoriesByGroup.ContainsKey(group.Name)))
                {
                    var definitions = definitionGroup.Definitions.Where(definitionFilter);
                    foreach (var definition in definitions)
                    {
                        definitionsToBind.Add((definitionGroup, definition));
                    }
                }

                // BindDefinitions runs only when at least one definition matched.
                if (definitionsToBind.Any())
                {
                    BindDefinitions<TBinding>
                        (document, definitionsToBind, categoriesByGroup);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as ArgumentException carrying the inner message. Because
                // of this, the restore step below is not reached on failure.
                throw new ArgumentException("ErMsg.Document.FailedAddParamToModel" + ": " + ex.Message);
            }

            if (restoreOriginalFile)
            {
                app.SharedParametersFilename = originalFileName;

                if (!string.IsNullOrEmpty(app.SharedParametersFilename))
                {
                    // The original file is reopened only when its name is non-empty. The returned
                    // definitionFile is still the one opened from the requested path.
                    app.OpenSharedParameterFile();
                }
            }

            return definitionFile;
        }
        
        public static Dictionary<BuiltInCategory, Category> GetCategoriesByBuiltIn(this Document document)
        {
            var categories = document.Settings.Categories.Cast<Category>();
            // Only negative ids are kept and cast to BuiltInCategory. ToDictionary throws if two
            // categories share an id.
            return categories.Where(x => x.Id.IntegerValue < 0).ToDictionary(x => (BuiltInCategory)x.Id.IntegerValue, x => x);
        }
        
        public static bool IsBuiltInParameter(this ElementId elementId, out BuiltInParameter builtInParameter)
        {
            // A null id is replaced by a table value before the cast.
            int value = elementId is null ? ConstantTable.ReadInt32(41996) : elementId.IntegerValue;

            // The out value is assigned the cast id even when the method returns false.
            builtInParameter = (BuiltInParameter)value;

            // The result is true when the comparison of the id against the first table value
            // equals the second table value.
            return ((int)builtInParameter == ConstantTable.ReadInt32(42000) ? 1 : 0) == ConstantTable.ReadInt32(42004);
        }

        public static bool IsBuiltInParameter(this Parameter parameter, out BuiltInParameter builtInParameter)
        {
            // A null parameter or a null Id becomes InvalidElementId, so the ElementId overload
            // always receives a non-null id.
            ElementId parameterId = parameter?.Id;

            if (parameterId == null)
            {
                parameterId = ElementId.InvalidElementId;
            }

            return parameterId.IsBuiltInParameter(out builtInParameter);
        }
    }
}
