using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        #region Elements

        public static Document GetDocument(this Element element) => element.Document;

        public static Element ToElement(this ElementId elementId) => ToElement(elementId, ResourceSource.ActiveDocument);

        public static T ToElement<T>(this ElementId elementId) where T : Element => ToElement(elementId, ResourceSource.ActiveDocument) as T;

        /// <summary>
        /// The ids of the elements that the element's connected connectors lead to.
        /// </summary>
        public static IEnumerable<ElementId> GetConnectedElementIds(this Element element)
            => GetConnectors(element, Array.Empty<ConnectorType>()).Where(c => c.IsConnected).Select(GetConnectedElement).Where(e => e != null).Select(e => e.Id);

        public static IEnumerable<Connector> AllConnectors(this Element element) => GetConnectors(element, Array.Empty<ConnectorType>());

        public static Element[] GetConnectedElements(this Element element, bool includeSelf, Func<Element, bool> elementFilter)
            => (includeSelf ? new[] { element } : Enumerable.Empty<Element>())
                .Concat(GetConnectedElementIds(element).Select(element.Document.GetElement).Where(e => e != null))
                .Where(elementFilter ?? (_ => true)).ToArray();

        /// <summary>
        /// The integer value of the id of the piping or duct system type the element is assigned to; -1 when it has none.
        /// </summary>
        public static int GetSystemTypeInt(this Element element)
        {
            Parameter systemType = element.get_Parameter(BuiltInParameter.RBS_PIPING_SYSTEM_TYPE_PARAM) ?? element.get_Parameter(BuiltInParameter.RBS_DUCT_SYSTEM_TYPE_PARAM);
            return systemType?.AsElementId()?.IntegerValue ?? -1;
        }

        public static ElementGeometry GetNativeView(this Element element, View view = null, bool logTypeMessage = false) => CreateViewContext(element, view, logTypeMessage);

        public static IEnumerable<T> GetSelfAndDependents<T>(this Element element) where T : Element => GetSubComponents(element, true, true).OfType<T>();

        /// <summary>
        /// True when the type's family and type name, written "Family: Type", or its type name alone, is the given name.
        /// </summary>
        public static bool MatchesFullname(this ElementType elementType, string fullName)
            => string.Equals(elementType.FamilyName + ": " + elementType.Name, fullName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(elementType.Name, fullName, StringComparison.OrdinalIgnoreCase);

        #endregion

        #region Parameters

        public static bool In(this StorageType storageType, params StorageType[] storageTypes) => CollectionHelper.IsIn(storageType, storageTypes);

        public static string ToCategoryName(this BuiltInCategory category) => GetDisplayName(category);

        /// <summary>
        /// The categories of the document, without tag categories unless asked and, when asked, only those shown in the UI.
        /// </summary>
        public static IEnumerable<Category> GetLoadedRevitCategories(this Document document, out Category[] categories, bool includeTagCategories, bool visibleInUIOnly)
        {
            categories = document.Settings.Categories.Cast<Category>()
                .Where(category => (includeTagCategories || !category.IsTagCategory) && (!visibleInUIOnly || category.IsVisibleInUI)).ToArray();
            return categories;
        }

        #endregion

        #region Documents

        /// <summary>
        /// The name that the linked-model lookups key the document under.
        /// </summary>
        public static string GetFileName(this Document document) => document.Title;

        public static Dictionary<string, (RevitLinkInstance, Document)> GetLinkedSource(this Document document) => ToLinkedDocumentDictionary(document);

        public static string[] GetTitleBlockFamilyNames(this Document document) => GetTitleBlockNames(document);

        public static Dictionary<string, string[]> GetTitleBlockTypeLookup(this Document document) => BuildTitleBlockLookup(document);

        #endregion

        #region Units

        /// <summary>
        /// The spec each unit setting stands for, by its name: UT_Length is Length, ForgeAirflow
        /// is HVACAirflow.
        /// </summary>
        private static readonly Dictionary<UnitSettings, ParameterSpec> UnitSpecs = new Dictionary<UnitSettings, ParameterSpec>
        {
            { UnitSettings.UT_General, ParameterSpec.Number },
            { UnitSettings.UT_Length, ParameterSpec.Length },
            { UnitSettings.UT_Volume, ParameterSpec.Volume },
            { UnitSettings.UT_Time, ParameterSpec.TimeInterval },
            { UnitSettings.UT_Speed, ParameterSpec.Speed },
            { UnitSettings.UT_Slope, ParameterSpec.Slope },
            { UnitSettings.UT_Rotation, ParameterSpec.Rotation },
            { UnitSettings.UT_Mass, ParameterSpec.Mass },
            { UnitSettings.UT_Mass_Density, ParameterSpec.MassDensity },
            { UnitSettings.UT_PipeSize, ParameterSpec.PipeSize },
            { UnitSettings.UT_PipeDimension, ParameterSpec.PipeDimension },
            { UnitSettings.UT_Piping_InsulationThickness, ParameterSpec.PipeInsulationThickness },
            { UnitSettings.UT_PipingPressure, ParameterSpec.PipingPressure },
            { UnitSettings.UT_HVAC_Pressure, ParameterSpec.HVACPressure },
            { UnitSettings.UT_Electrical_Power, ParameterSpec.ElectricalPower },
            { UnitSettings.UT_Electrical_Current, ParameterSpec.ElectricalCurrent },
            { UnitSettings.ForgeAngle, ParameterSpec.Angle },
            { UnitSettings.ForgeArea, ParameterSpec.Area },
            { UnitSettings.ForgeAirflow, ParameterSpec.HVACAirflow },
            { UnitSettings.ForgeCurrency, ParameterSpec.Currency },
            { UnitSettings.ForgeDuctSize, ParameterSpec.HVACDuctSize },
            { UnitSettings.ForgeDuctLiningThickness, ParameterSpec.HVACDuctLiningThickness },
            { UnitSettings.ForgeDuctInsulationThickness, ParameterSpec.HVACDuctInsulationThickness },
            { UnitSettings.ForgeConduitSize, ParameterSpec.ElectricalConduitSize },
            { UnitSettings.ForgeCableTraySize, ParameterSpec.ElectricalCableTraySize },
        };

        /// <summary>
        /// A value in these units is kept as a double of the unit's spec; Empty and Current name
        /// no spec.
        /// </summary>
        public static bool TryGetStorage(this UnitSettings unit, out StorageType storageType, out ParameterSpec spec)
        {
            storageType = StorageType.Double;
            return UnitSpecs.TryGetValue(unit, out spec);
        }

        #endregion

        #region Views

        public static bool ViewTemplateHasValues(this View view) => view.ViewTemplateId != null && view.ViewTemplateId != ElementId.InvalidElementId;

        public static bool IsViewHasTemplateValues(this View3D view) => ViewTemplateHasValues(view);

        #endregion

        #region Geometry

        public static bool Contains(this Plane plane, XYZ point) => ProjectOntoPlane(plane, point).IsAlmostEqualTo(point);

        public static double GetDistanceToPoint(this Line line, XYZ point) => DistanceToLine(line, point);

        #endregion

        #region Fabrication

        public static bool Matches(this FabricationPartType partType, FabricationPart part) => (FabricationPartType)(int)GetPartType(part) == partType;

        /// <summary>
        /// Every button of the service, with the palette it sits on.
        /// </summary>
        public static IEnumerable<(FabricationService Service, int Palette, FabricationServiceButton Button)> GetServicePreferences(this FabricationConfiguration configuration, int serviceId)
        {
            FabricationService service = configuration.GetService(serviceId);
            if (service == null)
            {
                yield break;
            }
            for (int palette = 0; palette < service.NumberOfPalettes; palette++)
            {
                for (int index = 0; index < service.GetButtonCount(palette); index++)
                {
                    yield return (service, palette, service.GetButton(palette, index));
                }
            }
        }

        public static bool IsValid(this FabricationServiceButton button) => button != null;

        public static bool IsParticipating(this FabricationServiceButton button) => button.ContainsFabricationPartType(FabricationPartType.Fitting);

        public static bool IsRolling(this FabricationServiceButton button) => button.IsStraight;

        public static int GetConnectorDomain(this FabricationServiceButton button) => button.ConditionCount;

        #endregion

        #region Value checks

        /// <summary>
        /// The reasons a value cannot be written to a parameter; as with the other missing
        /// resources, each reason is its own name.
        /// </summary>
        private static class ParameterHandler
        {
            public const string SHAREDPARAMETERTYPE = nameof(SHAREDPARAMETERTYPE);
            public const string NONSHAREDPARAMETERTYPE = nameof(NONSHAREDPARAMETERTYPE);
            public const string NONSHAREDTYPE_INT_SUBTYPE = nameof(NONSHAREDTYPE_INT_SUBTYPE);
            public const string NONSHAREDTYPE_DBL_SUBTYPE = nameof(NONSHAREDTYPE_DBL_SUBTYPE);
            public const string NONSHAREDTYPE_ELEID_SUBTYPE = nameof(NONSHAREDTYPE_ELEID_SUBTYPE);
            public const string NONSHAREDTYPE_NONE_SUBTYPE = nameof(NONSHAREDTYPE_NONE_SUBTYPE);

            /// <summary>
            /// The reason with the parameter's name and, when given, the rejected value.
            /// </summary>
            public static string CreateValuePacket(string reason, string parameterName, object value = null)
                => string.Join(" ", new[] { reason, parameterName, value?.ToString() }.Where(part => part != null));
        }

        private static class Parser
        {
            public static string ToString(object value) => Convert.ToString(value);
        }

        #endregion

        #region Section views

        /// <summary>
        /// The document that section views are made in, and the view family type they take.
        /// </summary>
        private struct DocumentViewFamily
        {
            public Document Document;
            public ViewFamilyType FamilyType;
        }

        #endregion

        #region Styles

        private sealed class CategoryStyleFilter
        {
            public GraphicsStyleType StyleType;

            internal (string, GraphicsStyle) GetCategoryStyle(Category category) => (category.Name, category.GetGraphicsStyle(StyleType));
        }

        private sealed class DimensionStyleFilter
        {
            public DimensionStyleType DimensionStyle;

            internal bool IsOfStyle(SpotDimensionType dimensionType) => dimensionType.StyleType == DimensionStyle;
        }

        #endregion

        #region Family loading

        /// <summary>
        /// The family to find by name in the document, and the file to load it from.
        /// </summary>
        private sealed class FamilyLoadContext
        {
            public Document TargetDocument;
            public string FamilyName;
            public IFamilyLoadOptions LoadOptions;
            public string FilePath;

            internal Family FindFamily() => GetFamilies(TargetDocument).FirstOrDefault(family => family.Name == FamilyName);

            internal void LoadFamily()
            {
                TargetDocument.LoadFamily(FilePath, LoadOptions, out Family _);
            }
        }

        /// <summary>
        /// Matches a type by its name; with no name given, any type matches.
        /// </summary>
        private sealed class FamilySymbolNameFilter
        {
            public string TargetName;

            internal bool HasMatchingFamilyName(FamilySymbol symbol) => string.IsNullOrEmpty(TargetName) || symbol.Name == TargetName;
        }

        private sealed class FamilySymbolLookup
        {
            public string TypeName;

            internal bool MatchesTypeName(FamilySymbol symbol) => string.IsNullOrEmpty(TypeName) || symbol.Name == TypeName;
        }

        #endregion

    }
}
