// Stand-in of the Revit API (plain enums) for building and running alleBex without Revit.

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }

    public enum ConnectorType
    {
        End,
        Logical,
        Curve,
    }

    public enum ConnectorProfileType
    {
        Round,
        Rectangular,
        Oval,
    }

    public enum Domain
    {
        DomainUndefined,
        DomainHvac,
        DomainElectrical,
        DomainPiping,
        DomainCableTrayConduit,
    }

    public enum ScheduleFieldType
    {
        Instance,
        ElementType,
        Count,
        Formula,
        Percentage,
        Room,
        FromRoom,
        ToRoom,
        ProjectInfo,
        Material,
        MaterialQuantity,
        RevitLinkInstance,
        RevitLinkType,
        StructuralMaterial,
        Space,
        CombinedParameter,
    }

    public enum ScheduleFilterType
    {
        NotEqual,
    }

    public enum SetComparisonResult
    {
        Disjoint,
        Overlap,
        Equal,
    }

    public enum AssemblyDetailViewOrientation
    {
    }

    public enum CheckoutStatus
    {
        OwnedByCurrentUser,
        OwnedByOtherUser,
        NotOwned,
    }

    public enum ElementTypeGroup
    {
        ViewType3D,
        ViewTypeFloorPlan,
        ScheduleViewType,
        ViewportType,
    }

    public enum TemporaryViewMode
    {
        TemporaryHideIsolate,
    }

    public enum PartType
    {
        Undefined,
        Normal,
        Elbow,
        Union,
    }

    public enum CategoryType
    {
        Model,
        Annotation,
        AnalyticalModel,
    }

    public enum BooleanOperationsType
    {
        Intersect,
    }

    public enum ViewFamily
    {
        Section,
        Schedule,
        ThreeDimensional,
    }

    public enum ViewDetailLevel
    {
        Fine,
    }

    public enum FindReferenceTarget
    {
        Element,
    }

    public enum WorksetKind
    {
        UserWorkset,
    }

    public enum PrintRange
    {
        Current,
        Select,
    }

    public enum GraphicsStyleType
    {
    }

    public enum DimensionStyleType
    {
    }

    public enum DisplayUnit
    {
        IMPERIAL,
        METRIC,
        Inches,
    }

    public enum ConnectorDomainType
    {
    }

    public enum FailureSeverity
    {
        Warning,
    }
}
