/*
 * Extension methods that read names, categories, locations, lengths and MEP connectors from Revit
 * elements, and link elements to their insulation. The connector methods build on one another:
 * GetConnectorManager picks a manager by element kind, GetConnectors filters and sorts its
 * connectors, and GetConnectedElements follows their references to other owners. The insulation
 * methods share the InsulationCategories set, both to classify an element and to filter its
 * dependent elements.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static string GetDisplayName(this Element element)
        {
            // The name source depends on the element kind. Element types use their own name, while
            // model text and family instances use their type's name. Any other element falls back
            // to its element type, then to element.Name read through RetryHelper, and gets null
            // when Retry returns false.
            dynamic name = element switch
            {
                ElementType elementType => elementType.Name,
                ModelText modelText => modelText.ModelTextType.Name,
                FamilyInstance familyInstance => familyInstance.Symbol.Name,
                _ => element.GetElementType() is ElementType type
                    ? type.Name
                    : RetryHelper.Retry<object>(() => element.Name, out var value, null, null, ConstantTable.ReadInt32(40572), ConstantTable.ReadInt32(40576)) ? value : null,
            };
            // The dynamic result is converted to string on return.
            return name;
        }

        public static string GetTypeName(this Element element)
        {
            if (element == null) return null;
            var et = element.GetElementType();
            // Gives null when the element has no element type.
            return et?.Name;
        }

        public static BuiltInCategory GetCategory(this Element element) => GetBuiltInCategory(element?.Category);

        public static XYZ GetLocationPoint(this Element element)
        {
            // Fabrication parts are checked before Location and report their position through
            // Origin.
            if (element is FabricationPart fp) return fp.Origin;
            var loc = element?.Location;
            // An element with neither a point nor a curve location, or a null element, gives
            // XYZ.Zero rather than null.
            return loc switch
            {
                LocationPoint lp => new XYZ(lp.Point.X, lp.Point.Y, lp.Point.Z),
                LocationCurve lc => lc.Curve.GetEndPoint(ConstantTable.ReadInt32(40580)),
                _ => XYZ.Zero
            };
        }

        /// <summary>
        /// A null geometry result and an empty one both give false.
        /// </summary>
        public static bool HasGeometry(this Element element) => element.get_Geometry(new Options())?.Any() == true;

        public static HashSet<BuiltInCategory> InsulationCategories => ConnectorCategories;

        /// <summary>
        /// Checks whether the specified element belongs to the insulation categories.
        /// </summary>
        /// <param name="element">The element to check.</param>
        /// <returns>True if the element belongs to one of the insulation categories, otherwise false.</returns>
        public static bool IsInsulation(this Element element) => InsulationCategories.Contains(element.GetCategory());

        /// <summary>
        /// Finds the insulation hosted by the given element
        /// </summary>
        public static Element GetDependentElement(this Element element)
        {
            // An element that is itself insulation is not searched and yields null.
            if (element.IsInsulation()) return null;
            var document = element.Document;
            // Only the first dependent in the insulation categories is returned, or null if there
            // is none.
            return element.GetDependentElements(ToCategoryFilter(InsulationCategories)).Select(id => document.GetElement(id)).FirstOrDefault();
        }

        public static IEnumerable<Element> EnumerateElements(this IEnumerable<Element> elements) => elements.Where(e => e.IsInsulation());

        public static double GetLength(this Element element)
        {
            FabricationPart fp = element as FabricationPart;
            if (fp is null)
            {
                // Other elements read their length from a built-in parameter. If that parameter is
                // missing, a constant from ConstantTable is returned instead of throwing.
                var pm = element.get_Parameter((BuiltInParameter)ConstantTable.ReadInt32(40592));
                if (pm is null) return ConstantTable.ReadDouble(40596);
                return pm.AsDouble();
            }
            else return fp.CenterlineLength;
        }

        public static Line GetConnectorLine(this Element element)
        {
            // Gives null when no connector pair is found.
            if (!TryGetConnectorPair(element, out Connector c1, out Connector c2, null)) return null;
            return Line.CreateBound(c1.Origin, c2.Origin); 
        }

        public static ConnectorManager GetConnectorManager(this Element element)
        {
            // Checks MEP curve, then family instance MEP model, then fabrication part. Any other
            // element, or a family instance without an MEP model, gives null.
            var cs = (element as MEPCurve)?.ConnectorManager ?? (element as FamilyInstance)?.MEPModel?.ConnectorManager ?? (element as FabricationPart)?.ConnectorManager;
            return cs;
        }

        public static IEnumerable<Connector> GetConnectors(this Element element, params ConnectorType[] connectorTypes)
        {
            // A null or empty connectorTypes keeps every connector. Results are ordered by
            // connector Id. A null element or manager gives an empty sequence.
            return element?.GetConnectorManager()?.Connectors.Cast<Connector>()
                .Where(c => (connectorTypes?.Count() ?? 0) == 0 || connectorTypes.Contains(c.ConnectorType))
                .OrderBy(_ => _.Id) ?? Enumerable.Empty<Connector>();
        }

        /// <summary>
        /// By default only connected connectors are followed. Null owners are dropped and the
        /// element itself is excluded, so a pipe joined to two fittings yields those fittings.
        /// </summary>
        public static Element[] GetConnectedElements(this Element element, Func<Connector, bool> connectorFilter = null) => CollectionHelper.WhereNotNull(element.GetConnectors().Where(connectorFilter ?? (_ => _.IsConnected)).SelectMany(_ => _.AllRefs.Cast<Connector>()).Select(_ => _.Owner)).Where(_ => _.Id != element.Id).ToArray();
    }
}
