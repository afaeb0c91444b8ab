// Stand-in of the Revit API (connectors and MEP elements) for building and running alleBex without Revit.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A connector of an element. On a curve element it sits at one end of the curve and faces out
    /// of it; on other elements it keeps its place and direction relative to the element's transform.
    /// </summary>
    public enum FlowDirectionType
    {
        Bidirectional,
        In,
        Out,
    }

    public class Connector
    {
        private readonly List<Connector> refs = new List<Connector>();
        private XYZ localOrigin;
        private readonly XYZ localDirection;

        internal Connector(Element owner, int id, XYZ origin, XYZ direction)
        {
            Owner = owner;
            Id = id;
            Transform inverse = OwnerTransform.Inverse;
            localOrigin = inverse.OfPoint(origin ?? XYZ.Zero);
            localDirection = inverse.OfVector(direction ?? XYZ.BasisZ);
        }

        public Element Owner { get; }

        public int Id { get; }

        public bool IsValidObject => Owner.IsValidObject;

        /// <summary>The curve end (0 or 1) that the connector sits on, or -1.</summary>
        internal int CurveEnd { get; set; } = -1;

        public ConnectorType ConnectorType { get; internal set; } = ConnectorType.End;

        public Domain Domain { get; internal set; }

        public ConnectorProfileType Shape { get; internal set; }

        public ConnectorProfileType ProfileType => Shape;

        public double Radius { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public FlowDirectionType Direction { get; internal set; }

        public DuctSystemType DuctSystemType { get; internal set; }

        public PipeSystemType PipeSystemType { get; internal set; }

        public string Description { get; internal set; } = string.Empty;

        public double Angle { get; internal set; }

        internal bool IsPrimary { get; set; }

        internal bool IsSecondary { get; set; }

        private Transform OwnerTransform => (Owner as FamilyInstance)?.GetTotalTransform() ?? Transform.Identity;

        private Curve Curve => CurveEnd >= 0 ? (Owner.Location as LocationCurve)?.Curve : null;

        public XYZ Origin
        {
            get => Curve != null ? Curve.GetEndPoint(CurveEnd) : OwnerTransform.OfPoint(localOrigin);
            set
            {
                if (Curve != null)
                {
                    ((LocationCurve)Owner.Location).Curve = CurveEnd == 0
                        ? Line.CreateBound(value, Curve.GetEndPoint(1))
                        : Line.CreateBound(Curve.GetEndPoint(0), value);
                }
                else
                {
                    localOrigin = OwnerTransform.Inverse.OfPoint(value);
                }
            }
        }

        /// <summary>Origin and axes of the connector; BasisZ points out of the element.</summary>
        public Transform CoordinateSystem
        {
            get
            {
                XYZ z = Curve != null
                    ? Curve.ComputeDerivatives(CurveEnd, true).BasisX.Normalize() * (CurveEnd == 0 ? -1 : 1)
                    : OwnerTransform.OfVector(localDirection).Normalize();
                XYZ x = XYZ.BasisZ.CrossProduct(z);
                x = x.IsZeroLength() ? XYZ.BasisX : x.Normalize();
                var system = Transform.Identity;
                system.Origin = Origin;
                system.BasisX = x;
                system.BasisY = z.CrossProduct(x);
                system.BasisZ = z;
                return system;
            }
        }

        public ConnectorManager ConnectorManager => Owner.ConnectorManagerOf();

        public bool IsConnected => refs.Count > 0;

        public ConnectorSet AllRefs => new ConnectorSet(refs);

        public bool IsConnectedTo(Connector connector) => refs.Contains(connector);

        public void ConnectTo(Connector connector)
        {
            if (refs.Contains(connector))
                return;
            Link(connector, true);
            connector.Link(this, true);
        }

        public void DisconnectFrom(Connector connector)
        {
            if (!refs.Contains(connector))
                return;
            Link(connector, false);
            connector.Link(this, false);
        }

        private void Link(Connector connector, bool connect)
        {
            if (connect)
                refs.Add(connector);
            else
                refs.Remove(connector);
            Owner.Document?.Change(Owner, () =>
            {
                if (connect)
                    refs.Remove(connector);
                else
                    refs.Add(connector);
            });
        }

        public MEPConnectorInfo GetMEPConnectorInfo() => Owner is FamilyInstance ? new MEPConnectorInfo(this) : null;
    }

    public class MEPConnectorInfo
    {
        private readonly Connector connector;

        internal MEPConnectorInfo(Connector connector)
        {
            this.connector = connector;
        }

        public bool IsPrimary => connector.IsPrimary;

        public bool IsSecondary => connector.IsSecondary;
    }

    public class ConnectorSet : IEnumerable
    {
        private readonly List<Connector> connectors;

        internal ConnectorSet(IEnumerable<Connector> connectors)
        {
            this.connectors = connectors.ToList();
        }

        public int Size => connectors.Count;

        public bool IsEmpty => connectors.Count == 0;

        public bool Contains(Connector connector) => connectors.Contains(connector);

        public IEnumerator GetEnumerator() => connectors.GetEnumerator();
    }

    public class ConnectorManager
    {
        internal readonly List<Connector> connectors = new List<Connector>();

        internal ConnectorManager(Element owner)
        {
            Owner = owner;
        }

        public Element Owner { get; }

        public ConnectorSet Connectors => new ConnectorSet(connectors);

        public Connector Lookup(int index) => connectors.FirstOrDefault(c => c.Id == index);
    }

    /// <summary>A pipe, duct, conduit or flex curve: a curve element with a connector at each end.</summary>
    public class MEPCurve : Element
    {
        internal ConnectorManager connectorManager;

        public ConnectorManager ConnectorManager => connectorManager ?? (connectorManager = new ConnectorManager(this));

        public Level ReferenceLevel => Document?.GetElement(LevelId) as Level;

        public double Diameter => 2 * (ConnectorManager.connectors.FirstOrDefault()?.Radius ?? 0);

        public double Width => ConnectorManager.connectors.FirstOrDefault()?.Width ?? 0;

        public double Height => ConnectorManager.connectors.FirstOrDefault()?.Height ?? 0;

        /// <summary>The box around the curve, grown by the connectors' size.</summary>
        public override BoundingBoxXYZ get_BoundingBox(View view)
        {
            BoundingBoxXYZ box = base.get_BoundingBox(view);
            if (box == null || BoundingBox != null)
                return box;
            double half = Math.Max(Diameter, Math.Max(Width, Height)) / 2;
            var grow = new XYZ(half, half, half);
            return new BoundingBoxXYZ { Min = box.Min - grow, Max = box.Max + grow };
        }
    }

    public class MEPModel
    {
        internal ConnectorManager connectorManager;

        internal MEPModel(Element owner)
        {
            connectorManager = new ConnectorManager(owner);
        }

        public ConnectorManager ConnectorManager => connectorManager;
    }

    internal static class ConnectorOwners
    {
        /// <summary>The connector manager of a curve, instance or fabrication part.</summary>
        internal static ConnectorManager ConnectorManagerOf(this Element element) =>
            (element as MEPCurve)?.ConnectorManager ?? (element as FamilyInstance)?.MEPModel?.ConnectorManager ?? (element as FabricationPart)?.ConnectorManager;
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Duct : MEPCurve
    {
    }

    public class FlexDuct : MEPCurve
    {
    }

    public class MechanicalFitting : MEPModel
    {
        internal MechanicalFitting(Element owner, PartType partType)
            : base(owner)
        {
            PartType = partType;
        }

        public PartType PartType { get; }
    }

    /// <summary>
    /// This stub defines only the undefined member, while Revit's DuctSystemType has one member for
    /// each kind of duct system.
    /// </summary>
    public enum DuctSystemType
    {
        UndefinedSystemType,
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : MEPCurve
    {
    }

    public class FlexPipe : MEPCurve
    {
    }

    /// <summary>
    /// This stub defines only the undefined member, while Revit's PipeSystemType has one member for
    /// each kind of piping system.
    /// </summary>
    public enum PipeSystemType
    {
        UndefinedSystemType,
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public class Conduit : MEPCurve
    {
    }

    public class CableTray : MEPCurve
    {
    }

    public class ConduitType : ElementType
    {
    }

    public class ConduitSize
    {
        internal ConduitSize(double nominalDiameter, double innerDiameter, double outerDiameter)
        {
            NominalDiameter = nominalDiameter;
            InnerDiameter = innerDiameter;
            OuterDiameter = outerDiameter;
        }

        public double NominalDiameter { get; }

        public double InnerDiameter { get; }

        public double OuterDiameter { get; }
    }

    public class ConduitSizes : IEnumerable<ConduitSize>
    {
        internal readonly List<ConduitSize> sizes = new List<ConduitSize>();

        public int Count => sizes.Count;

        public IEnumerator<ConduitSize> GetEnumerator() => sizes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The conduit size tables of a document, by standard name.</summary>
    public class ConduitSizeSettings : IEnumerable<KeyValuePair<string, ConduitSizes>>
    {
        internal readonly Dictionary<string, ConduitSizes> standards = new Dictionary<string, ConduitSizes>();

        public static ConduitSizeSettings GetConduitSizeSettings(Document document) => document.ConduitSizeSettings;

        public IEnumerator<KeyValuePair<string, ConduitSizes>> GetEnumerator() => standards.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
