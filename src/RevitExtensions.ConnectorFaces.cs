/*
 * Extension helpers for Revit connectors and faces. FindFaceForConnector turns a connector's frame
 * (from GetConnectorFrame) and its size into a closed outline, extrudes it into a solid and
 * returns the cap face on the connector plane. IsOnFace checks a connector origin against a face:
 * first the face plane, then the face's UV bounding box through ContainsPoint. GetConnectorPair
 * and FindConnectedConnector select connectors from an element or a connector's references, and
 * the last one shares the NoOriginConnectorTypes set with IsWithoutOrigin. ToCultureInfo maps
 * Revit language values to .NET cultures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Provides generic utilities and extensions which are related
    /// to static functionalities.
    /// </summary>
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Bounds are inclusive, so a point on an edge counts as inside: with Min (0,0), Max (2,1),
        /// the point (2,0.5) returns true.
        /// </summary>
        public static bool ContainsPoint(this BoundingBoxUV bb, UV p) =>
            bb.Min.U <= p.U && p.U <= bb.Max.U &&
            bb.Min.V <= p.V && p.V <= bb.Max.V;

        /// <summary>
        /// Unknown falls back to CultureHolder.DefaultCulture, and any value not listed throws
        /// instead of guessing a culture.
        /// </summary>
        public static CultureInfo ToCultureInfo(this LanguageType type)
        {
            switch (type)
            {
                case LanguageType.Chinese_Simplified: return CultureInfo.GetCultureInfo("zh-CN");
                case LanguageType.Dutch: return CultureInfo.GetCultureInfo("nl-NL");
                case LanguageType.French: return CultureInfo.GetCultureInfo("fr-FR");
                case LanguageType.German: return CultureInfo.GetCultureInfo("de-DE");
                case LanguageType.Italian: return CultureInfo.GetCultureInfo("it-IT");
                case LanguageType.Japanese: return CultureInfo.GetCultureInfo("ja-JP");
                case LanguageType.Korean: return CultureInfo.GetCultureInfo("ko-KR");
                case LanguageType.Russian: return CultureInfo.GetCultureInfo("ru-RU");
                case LanguageType.Spanish: return CultureInfo.GetCultureInfo("es-ES");
                case LanguageType.Chinese_Traditional: return CultureInfo.GetCultureInfo("zh-TW");
                case LanguageType.English_USA: return CultureInfo.GetCultureInfo("en-US");
                case LanguageType.English_GB: return CultureInfo.GetCultureInfo("en-GB");
                case LanguageType.Portuguese_Brazilian: return CultureInfo.GetCultureInfo("pt-BR");
                case LanguageType.Czech: return CultureInfo.GetCultureInfo("cs-CZ");
                case LanguageType.Polish: return CultureInfo.GetCultureInfo("pl-PL");
                case LanguageType.Hungarian: return CultureInfo.GetCultureInfo("hu-HU");
                case LanguageType.Unknown: return CultureHolder.DefaultCulture;
                default: throw new ArgumentOutOfRangeException(nameof(type), type, StringHolder.Text);
            }
        }

        /// <summary>
        /// Each outline is built from bound pieces laid end to end, so CurveLoop.Create receives
        /// one continuous closed loop.
        /// </summary>
        public static PlanarFace FindFaceForConnector(this Connector connector)
        {
            var (origin, xDirection, yDirection, normal) = connector.GetConnectorFrame();

            // The Plane of the connector. The origin lies on this plane.
            var plane = Plane.CreateByNormalAndOrigin(origin: origin, normal: normal);

            var profile = new List<Curve>();

            switch (connector.Shape)
            {
                case ConnectorProfileType.Oval:
                    // The Height/2 half-axis runs along yDirection and the Width/2 half-axis along
                    // xDirection, which matches the rectangular case; the two calls cover
                    // parameters 0 to π and π to 2π.
                    profile.Add(Ellipse.CreateCurve(origin, connector.Height / 2, connector.Width / 2,
                        yDirection, xDirection, 0, Math.PI));
                    profile.Add(Ellipse.CreateCurve(origin, connector.Height / 2, connector.Width / 2,
                        yDirection, xDirection, Math.PI, 2.0 * Math.PI));
                    break;

                case ConnectorProfileType.Rectangular:
                    // Example: Width 2 and Height 1 give corners (-1,-0.5), (-1,0.5), (1,0.5) and
                    // (1,-0.5) in the connector frame. The four lines visit them in that order, so
                    // each line starts where the previous one ends.
                    var xOffset = xDirection * connector.Width / 2;
                    var yOffset = yDirection * connector.Height / 2;

                    var point1 = origin - xOffset - yOffset;
                    var point2 = origin - xOffset + yOffset;
                    var point3 = origin + xOffset + yOffset;
                    var point4 = origin + xOffset - yOffset;

                    profile.Add(Line.CreateBound(point1, point2));
                    profile.Add(Line.CreateBound(point2, point3));
                    profile.Add(Line.CreateBound(point3, point4));
                    profile.Add(Line.CreateBound(point4, point1));
                    break;

                case ConnectorProfileType.Round:
                    // Angles are measured in the connector plane, so these two halves together
                    // make the full circle around the origin.
                    profile.Add(Arc.Create(plane, connector.Radius, 0, Math.PI));
                    profile.Add(Arc.Create(plane, connector.Radius, Math.PI, 2.0 * Math.PI));
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(connector), $"ConnectorProfileType was not supported, but was {connector.Shape}.");
            }

            var curveLoop = CurveLoop.Create(profile);

            // The extrusion runs 1.0 along -normal, so the solid lies behind the connector. The
            // only face whose normal equals +normal is then the cap on the connector plane, and
            // First throws if no face matches.
            return GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop>() {curveLoop}, -normal, 1.0)
                .Faces
                .OfType<PlanarFace>()
                .First(face => face.FaceNormal.IsAlmostEqualTo(normal));
        }

        /// <summary>
        /// BasisZ serves as the connector normal in FindFaceForConnector.
        /// </summary>
        public static (XYZ Origin, XYZ XDirection, XYZ YDirection, XYZ ZDirection) GetConnectorFrame(
            this Connector connector) =>
                (connector.Origin,
                connector.CoordinateSystem.BasisX,
                connector.CoordinateSystem.BasisY,
                connector.CoordinateSystem.BasisZ);

        /// <summary>
        /// The second test uses the face's UV bounding box rather than its exact boundary.
        /// </summary>
        public static bool IsOnFace(this Connector connector, PlanarFace planarFace)
        {
            // Origin is on the plane, but could be outside the face.
            if (!planarFace.Plane().Contains(connector.Origin))
                return false;

            // Origin is in XOY.
            var uv = GetUvOnXoy(planarFace.Plane(), connector.Origin);

            return planarFace.GetBoundingBox().ContainsPoint(uv);
        }

        /// <summary>
        /// Only the first two connectors are used, and a missing one is returned as null in its
        /// slot.
        /// </summary>
        public static (Connector supply, Connector @return) GetConnectorPair(this Element element)
        {
            var connectors = element.GetConnectors().ToArray();
            var supply = connectors.Any() ? connectors[0] : null;
            var @return = connectors.Length > 1 ? connectors[1] : null;

            // The pair is swapped when the first connector's |BasisZ.Z| is greater than √2/2
            // (about 0.707), meaning its axis lies within 45° of vertical. For example, BasisZ
            // (0,0,1) swaps the pair, while (1,0,0) keeps the original order.
            if (supply is null || @return is null ||
                !(Math.Abs(supply.CoordinateSystem.BasisZ.Z) > Math.Sqrt(2.0) / 2.0))
                return (supply, @return);

            return (@return, supply);
        }

        private static HashSet<ConnectorType> NoOriginConnectorTypes => ConnectorTypes;

        public static bool IsWithoutOrigin(this Connector connector) =>
            NoOriginConnectorTypes.Contains(connector.ConnectorType);

        /// <summary>
        /// Returns null when the connector has no references, is Logical or is not connected, and
        /// also when any of these checks throws.
        /// </summary>
        public static Connector FindConnectedConnector(this Connector connector)
        {
            try
            {
                if (connector.AllRefs.IsEmpty || connector.ConnectorType == ConnectorType.Logical || !connector.IsConnected)
                    return null;
            }
            catch (Exception e) { return null; }

            // The last filter skips references owned by this connector's own element, so only a
            // connector on another element can be returned; the result is null if no reference
            // passes every filter.
            IEnumerable<Connector> elementConnectors = connector.AllRefs.Cast<Connector>();
            return elementConnectors.Where(c =>
                NoOriginConnectorTypes.Contains(c.ConnectorType))
                .Where(conn => conn.Domain != Domain.DomainHvac)
                .FirstOrDefault(conn => conn.Owner.Id != connector.Owner.Id);
        }
    }
}
