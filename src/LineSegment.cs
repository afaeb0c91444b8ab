/*
 * Pairs a Revit element with one of its lines plus side, top and insulation offsets, and caches
 * the line's two endpoints when the record is built.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB;
using Document = Autodesk.Revit.DB.Document;
using Group = Autodesk.Revit.DB.Group;
using MessageBox = System.Windows.MessageBox;
using Autodesk.Revit.UI.Events;
using System.Windows.Media.Media3D;

namespace alleBex
{
    internal record LineSegment(Element Element, Line Line, double OriginToSide, double OriginToTop, double InsulationThickness)
    {
        /// <summary>
        /// Endpoints are read once at construction, so a with-expression that replaces Line copies
        /// these stale values instead of recomputing them.
        /// </summary>
        public XYZ Endpoint1 { get; } = Line.GetEndPoint(0);
        public XYZ Endpoint2 { get; } = Line.GetEndPoint(1);
    };
}
