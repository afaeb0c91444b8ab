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

        internal bool Hanger { get; set; }

        internal Dictionary<string, double> Dimensions { get; } = new Dictionary<string, double>();

        internal Dictionary<int, object> CustomData { get; } = new Dictionary<int, object>();

        internal List<FabricationAncillaryUsage> Ancillaries { get; } = new List<FabricationAncillaryUsage>();

        public ConnectorDomainType Domain { get; internal set; }

        public int ServiceType { get; internal set; }

        public int ProductListEntry { get; set; } = -1;

        public bool HasInsulation => !string.IsNullOrEmpty(InsulationType);

        public string InsulationType { get; set; }

        public ElementId InsulationSpecification { get; set; } = ElementId.InvalidElementId;

        internal List<string> ProductListEntries { get; } = new List<string>();

        public bool IsAHanger() => Hanger;

        public bool IsStraight() => Straight;

        public int GetProductListEntryCount() => ProductListEntries.Count;

        public string GetProductListEntryName(int entry) => ProductListEntries[entry];

        public IList<FabricationDimensionDefinition> GetDimensions() => Dimensions.Keys.Select(name => new FabricationDimensionDefinition(name)).ToList();

        public double GetDimensionValue(FabricationDimensionDefinition dimension) => Dimensions.TryGetValue(dimension.Name, out double value) ? value : 0;

        public IList<FabricationAncillaryUsage> GetPartAncillaryUsage() => Ancillaries.ToList();

        /// <summary>Whether the configuration defines custom data of that id.</summary>
        public bool HasCustomData(int customId) => Document.FabricationConfiguration.customDataTypes.ContainsKey(customId);

        public void SetPartCustomDataText(int customId, string value) => SetCustomData(customId, value);

        public void SetPartCustomDataInteger(int customId, int value) => SetCustomData(customId, value);

        public void SetPartCustomDataReal(int customId, double value) => SetCustomData(customId, value);

        private void SetCustomData(int customId, object value)
        {
            CustomData.TryGetValue(customId, out object old);
            Document?.Change(this, () => CustomData[customId] = old);
            CustomData[customId] = value;
        }

        /// <summary>Moves the part to the service (its name follows).</summary>
        public void ChangeService(int serviceId)
        {
            int old = ServiceId;
            Document?.Change(this, () => ServiceId = old);
            ServiceId = serviceId;
            ServiceName = Document?.FabricationConfiguration.GetService(serviceId)?.Name;
        }

        /// <summary>A straight's ends can be moved; other parts keep their length.</summary>
        public bool CanAdjustEndLength(Connector connector) => Straight && connector.CurveEnd >= 0;

        /// <summary>Moves the connector's end of the straight along it by the length (outwards when positive).</summary>
        public void AdjustEndLength(Connector connector, double length, bool allowToAdjustConnectedPart)
        {
            // The allowToAdjustConnectedPart flag is ignored, so a connected part is never moved
            // along with this end, unlike in the Revit API. The curve's start or end is pushed out
            // along the line by the length: for example, a straight from (0,0,0) to (10,0,0)
            // adjusted at end 1 by 2 becomes 0 to 12.
            var location = (LocationCurve)Location;
            XYZ start = location.Curve.GetEndPoint(0), end = location.Curve.GetEndPoint(1);
            XYZ direction = (end - start).Normalize();
            location.Curve = connector.CurveEnd == 0
                ? Line.CreateBound(start - direction * length, end)
                : Line.CreateBound(start, end + direction * length);
        }

        /// <summary>Moves the connector's part so that the connector meets the fixed one, facing it.</summary>
        public static void AlignPartByConnectors(Document document, Connector connector, Connector fixedConnector, double rotation)
        {
            // The rotation argument is ignored, so the part is only moved until its connector's
            // origin meets the fixed one and is never turned to face it. The Revit API also
            // rotates the part to align the connectors.
            ElementTransformUtils.MoveElement(document, connector.Owner.Id, fixedConnector.Origin - connector.Origin);
        }

        /// <summary>
        /// This stub only connects the two connectors and adds no coupling, unlike the Revit API,
        /// which also couples the parts.
        /// </summary>
        public static void ConnectAndCouple(Document document, Connector connector1, Connector connector2) => connector1.ConnectTo(connector2);

        /// <summary>Places the tap's part on the main connector's part at the distance along it, and connects them.</summary>
        public static void PlaceAsTap(Document document, Connector tapConnector, Connector mainConnector, double distance, double primaryAxisRotation, double secondaryAxisRotation)
        {
            Curve main = (mainConnector.Owner.Location as LocationCurve)?.Curve;
            XYZ point = main == null ? mainConnector.Origin : main.Evaluate(main.GetEndParameter(0) + distance, false);
            // The primary and secondary axis rotations are ignored here. The tap part is only
            // moved onto the point, and no rotation is applied, whereas the Revit API uses both
            // angles to orient the tap.
            ElementTransformUtils.MoveElement(document, tapConnector.Owner.Id, point - tapConnector.Origin);
            tapConnector.ConnectTo(mainConnector);
        }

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
            // The condition argument is ignored in this stub, while the Revit API uses it to pick
            // which of the button's conditions the new part is made from.
            var part = new FabricationPart
            {
                ServiceId = button.Service.ServiceId,
                ServiceName = button.Service.Name,
                Straight = button.IsStraight,
                Hanger = button.IsAHanger,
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

        /// <summary>Whether the other part is made the same way: same service, pattern, insulation and dimensions. Length, quantity and mark are not compared.</summary>
        public bool IsSameAs(FabricationPart otherPart, IList<Autodesk.Revit.DB.Fabrication.FabricationPartCompareType> ignoreFields)
        {
            // The ignoreFields argument is never read, so the comparison is the same whatever
            // fields are passed. In the Revit API, that list chooses which properties are left out
            // of the comparison.
            return otherPart != null
                && ServiceId == otherPart.ServiceId
                && ProductListEntry == otherPart.ProductListEntry
                && Straight == otherPart.Straight
                && InsulationType == otherPart.InsulationType
                && Name == otherPart.Name
                && Dimensions.Count == otherPart.Dimensions.Count
                && Dimensions.All(dimension => otherPart.Dimensions.TryGetValue(dimension.Key, out double value) && value == dimension.Value);
        }

        public string SpoolName { get; set; }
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

        public bool CanRodsBeHosted { get; set; } = true;

        public bool IsAttachedToStructure { get; private set; }

        /// <summary>Attaches the rods when they may be hosted.</summary>
        public void AttachToStructure() => IsAttachedToStructure = CanRodsBeHosted;

        /// <summary>Sets a rod's length; false when the rod is attached to structure or there is no such rod.</summary>
        public bool SetRodLength(int rodIndex, double length)
        {
            if (IsAttachedToStructure || rodIndex < 0 || rodIndex >= part.RodLengths.Count)
                return false;
            part.RodLengths[rodIndex] = length;
            return true;
        }
    }

    /// <summary>The fabrication services, layouts and conditions that the model file names.</summary>
    public class FabricationConfiguration
    {
        internal readonly List<FabricationService> services = new List<FabricationService>();
        internal readonly List<string> layoutNames = new List<string>();
        internal readonly List<string> conditionNames = new List<string>();
        internal readonly Dictionary<int, FabricationCustomDataType> customDataTypes = new Dictionary<int, FabricationCustomDataType>();

        public FabricationCustomDataType GetPartCustomDataType(int customId) =>
            customDataTypes.TryGetValue(customId, out FabricationCustomDataType type) ? type : FabricationCustomDataType.NoCustomData;

        public static FabricationConfiguration GetFabricationConfiguration(Document document) => document.FabricationConfiguration;

        public IList<FabricationService> GetAllServices() => services.ToList();

        public FabricationService GetService(int serviceId) => services.FirstOrDefault(s => s.ServiceId == serviceId);

        public string GetServiceName(int serviceId) => GetService(serviceId)?.Name ?? string.Empty;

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

        public bool IsStraight { get; internal set; }

        public bool IsAHanger { get; internal set; }

        internal int ConnectorCount { get; set; } = 2;

        internal List<FabricationPartType> PartTypes { get; } = new List<FabricationPartType>();

        public bool ContainsFabricationPartType(FabricationPartType partType) => PartTypes.Contains(partType);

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
        public FabricationAncillaryType Type { get; internal set; }

        public double Length { get; internal set; }
    }

    public enum FabricationAncillaryType
    {
        Undefined,
        SupportRod,
    }

    public enum FabricationCustomDataType
    {
        NoCustomData,
        Text,
        Integer,
        Real,
    }

    /// <summary>Kinds of fabrication part; Elbow has PartType.Elbow's number, since src casts one to the other.</summary>
    public enum FabricationPartType
    {
        Fitting,
        Accessory,
        Elbow,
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
