// Stand-in of the Revit API (fabrication parts) for building and running alleBex without Revit.

using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A fabrication part: a curve (straight) or a point part with connectors, and its rods when it is a hanger.</summary>
    public class FabricationPart : Element
    {
        internal ConnectorManager connectorManager;

        public ConnectorManager ConnectorManager => connectorManager ?? (connectorManager = new ConnectorManager(this));

        public int ServiceId { get; internal set; } = -1;

        public string ServiceName { get; internal set; }

        internal bool Straight { get; set; }

        internal List<XYZ> RodEnds { get; } = new List<XYZ>();

        internal List<double> RodLengths { get; } = new List<double>();

        internal double RodHangerOffset { get; set; }

        public XYZ Origin => Location is LocationPoint point ? point.Point : (Location as LocationCurve)?.Curve.GetEndPoint(0) ?? XYZ.Zero;

        public double CenterlineLength => (Location as LocationCurve)?.Curve.Length ?? 0;

        public bool IsAStraight() => Straight;

        public FabricationHostedInfo GetHostedInfo() => HostId == ElementId.InvalidElementId ? null : new FabricationHostedInfo(HostId);

        public FabricationRodInfo GetRodInfo() => RodEnds.Count == 0 ? null : new FabricationRodInfo(this);

        public double GetRodLength(int rodIndex) => rodIndex < RodLengths.Count ? RodLengths[rodIndex] : 0;

        public double GetRodHangerOffset() => RodHangerOffset;

        /// <summary>Makes a part from the button: its connectors sit at the origin, facing along X, -X, Y, -Y, Z and -Z in turn.</summary>
        public static FabricationPart Create(Document document, FabricationServiceButton button, int condition, ElementId levelId)
        {
            var part = new FabricationPart
            {
                ServiceId = button.Service.ServiceId,
                ServiceName = button.Service.Name,
                Straight = button.IsStraight,
                LevelId = levelId,
                Location = new LocationPoint(XYZ.Zero, 0),
            };
            part.Name = button.Name;
            document.AddElement(part);
            XYZ[] directions = { XYZ.BasisX, -XYZ.BasisX, XYZ.BasisY, -XYZ.BasisY, XYZ.BasisZ, -XYZ.BasisZ };
            for (int i = 0; i < button.ConnectorCount; i++)
                part.ConnectorManager.connectors.Add(new Connector(part, i, XYZ.Zero, directions[i % directions.Length]));
            return part;
        }
    }

    public class FabricationHostedInfo
    {
        internal FabricationHostedInfo(ElementId hostId)
        {
            HostId = hostId;
        }

        public ElementId HostId { get; }
    }

    public class FabricationRodInfo
    {
        private readonly FabricationPart part;

        internal FabricationRodInfo(FabricationPart part)
        {
            this.part = part;
        }

        public int RodCount => part.RodEnds.Count;

        public XYZ GetRodEndPosition(int rodIndex) => part.RodEnds[rodIndex];
    }

    /// <summary>The fabrication services, layouts and conditions that the model file names.</summary>
    public class FabricationConfiguration
    {
        internal readonly List<FabricationService> services = new List<FabricationService>();
        internal readonly List<string> layoutNames = new List<string>();
        internal readonly List<string> conditionNames = new List<string>();

        public static FabricationConfiguration GetFabricationConfiguration(Document document) => document.FabricationConfiguration;

        public IList<FabricationService> GetAllServices() => services.ToList();

        public FabricationService GetService(int serviceId) => services.FirstOrDefault(s => s.ServiceId == serviceId);

        public string GetLayoutName(int index) => index >= 0 && index < layoutNames.Count ? layoutNames[index] : string.Empty;

        public string GetConditionName(int index) => index >= 0 && index < conditionNames.Count ? conditionNames[index] : string.Empty;
    }

    public class FabricationService
    {
        internal readonly List<List<FabricationServiceButton>> palettes = new List<List<FabricationServiceButton>>();

        internal FabricationService(int serviceId, string name)
        {
            ServiceId = serviceId;
            Name = name;
        }

        public int ServiceId { get; }

        public string Name { get; }

        public int NumberOfPalettes => palettes.Count;

        public int GetButtonCount(int palette) => palettes[palette].Count;

        public FabricationServiceButton GetButton(int palette, int index) => palettes[palette][index];
    }

    public class FabricationServiceButton
    {
        internal readonly List<string> conditions = new List<string>();
        internal readonly List<bool> needsConfirmation = new List<bool>();

        internal FabricationServiceButton(FabricationService service, string name)
        {
            Service = service;
            Name = name;
        }

        internal FabricationService Service { get; }

        public string Name { get; }

        internal bool IsStraight { get; set; }

        internal int ConnectorCount { get; set; } = 2;

        public int ConditionCount => conditions.Count;

        public string GetConditionName(int condition) => conditions[condition];

        public bool GetNeedsFinalComfirmation(int condition) => condition < needsConfirmation.Count && needsConfirmation[condition];
    }

    public class FabricationDimensionDefinition
    {
        internal FabricationDimensionDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class FabricationAncillaryUsage
    {
    }

    public enum FabricationCustomDataType
    {
    }

    public enum FabricationDimensionType
    {
    }
}

namespace Autodesk.Revit.DB.Fabrication
{
    public enum FabricationPartCompareType
    {
        Null,
        Length,
        Quantity,
        Mark,
    }
}
