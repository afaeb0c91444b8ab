// Stand-in of the Revit API (other element classes) for building and running alleBex without Revit.

using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        public double Elevation { get; internal set; }

        public double ProjectElevation => Elevation;
    }

    public class Grid : Element
    {
        public Curve Curve => (Location as LocationCurve)?.Curve;
    }

    public class Group : Element
    {
        public IList<ElementId> GetMemberIds() => Document.Elements.Where(e => e.GroupId == Id).Select(e => e.Id).ToList();
    }

    public class Material : Element
    {
    }

    public class FillPattern
    {
        internal FillPattern(string name, bool isSolidFill)
        {
            Name = name;
            IsSolidFill = isSolidFill;
        }

        public string Name { get; }

        public bool IsSolidFill { get; }
    }

    public class FillPatternElement : Element
    {
        internal bool IsSolidFill { get; set; }

        public FillPattern GetFillPattern() => new FillPattern(Name, IsSolidFill);
    }

    public class GraphicsStyle : Element
    {
        public GraphicsStyleType GraphicsStyleType { get; internal set; }
    }

    public class ReferencePlane : Element
    {
        public XYZ BubbleEnd { get; internal set; } = XYZ.Zero;

        public XYZ Normal { get; internal set; } = XYZ.BasisY;

        public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Normal, BubbleEnd);
    }

    public class SketchPlane : Element
    {
        private Plane plane;

        public Plane GetPlane() => plane;

        public Reference GetPlaneReference() => new Reference(this);

        public static SketchPlane Create(Document document, Plane plane)
        {
            var sketchPlane = new SketchPlane { plane = plane };
            return document.AddElement(sketchPlane);
        }

        /// <summary>A sketch plane on the referenced reference plane, sketch plane or planar face.</summary>
        public static SketchPlane Create(Document document, Reference reference)
        {
            Element element = document.GetElement(reference);
            Plane plane = (element as ReferencePlane)?.GetPlane() ?? (element as SketchPlane)?.GetPlane();
            if (plane == null && element?.GetGeometryObjectFromReference(reference) is PlanarFace face)
                plane = Plane.CreateByOriginAndBasis(face.Origin, face.XVector, face.YVector);
            return Create(document, plane ?? Plane.CreateByNormalAndOrigin(XYZ.BasisZ, XYZ.Zero));
        }
    }

    public class BasePoint : Element
    {
        public bool IsShared { get; internal set; }

        public XYZ Position { get; internal set; } = XYZ.Zero;

        public XYZ SharedPosition { get; internal set; } = XYZ.Zero;
    }

    public class AnnotationSymbol : FamilyInstance
    {
    }

    public class SpotDimensionType : ElementType
    {
        public DimensionStyleType StyleType { get; internal set; }
    }

    public class Wall : Element
    {
        public WallType WallType => Document?.GetElement(TypeId) as WallType;

        public double Width => WallType?.Width ?? 0;
    }

    public class WallType : ElementType
    {
        public double Width { get; internal set; }
    }

    public class WallFoundation : Element
    {
    }

    public class Floor : Element
    {
    }

    public class FaceWall : Element
    {
    }

    public class CurveElement : Element
    {
    }

    /// <summary>The insulation or lining of a pipe or duct; it is a dependent element of its host.</summary>
    public class InsulationLiningBase : Element
    {
        public double Thickness { get; internal set; }
    }

    public class ModelCurve : CurveElement
    {
        internal ElementId SketchPlaneId { get; set; } = ElementId.InvalidElementId;

        public SketchPlane SketchPlane => Document?.GetElement(SketchPlaneId) as SketchPlane;
    }

    public class ModelText : Element
    {
        public ElementType ModelTextType => Document?.GetElement(TypeId) as ElementType;
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }

        public bool IsValid => true;
    }

    /// <summary>Element ownership in a workshared model; this session is the only user.</summary>
    public static class WorksharingUtils
    {
        public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId, out string owner)
        {
            bool owned = document.CheckedOut.Contains(elementId);
            owner = owned ? document.Application.Username : string.Empty;
            return owned ? CheckoutStatus.OwnedByCurrentUser : CheckoutStatus.NotOwned;
        }

        public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId) => GetCheckoutStatus(document, elementId, out _);

        public static ICollection<ElementId> CheckoutElements(Document document, ICollection<ElementId> elementsToCheckout)
        {
            document.CheckedOut.UnionWith(elementsToCheckout);
            return elementsToCheckout.ToList();
        }
    }
}
