using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary> A class that handles data reading/writing for the
    /// LocationSchema. </summary>
    internal partial class LbsLocation
    {
        public LbsLocation(
            FamilyInstance instance)
        {
            // Both checks are required. The category limits this to generic models, and the family
            // name must end in the eV_LBS marker, so any other generic model is rejected with an
            // ArgumentException.
            if ((int)RevitExtensions.GetBuiltInCategory(instance) != (int)BuiltInCategory.OST_GenericModel
                    || !(IsLbsInstance(instance)))
                throw new ArgumentException("Instance must be a Location " +
                    "Bounding Solid made with the eV_LBS Generic Model.");

            Instance = instance;
        }

        public FamilyInstance Instance { get; }

        #region Parameters

        /// <summary>
        /// The marker also appears as a literal in IsLbsInstance and GetInstances. All three must
        /// stay in step, or the constructor and the collector will disagree about which instances
        /// count.
        /// </summary>
        public const string MarkerName = "eV_LBS";

        /// <summary>
        /// Every read and write in this class uses instance parameters, including the values
        /// stamped onto contained elements.
        /// </summary>
        private const ParameterScope DefaultParameterScope = ParameterScope.Instance;

        internal const string SchemaName = "LocationSelectionFilterData";

        /// <summary> The Name of the Location Bounding Solid </summary>
        public string Name
        {
            // Null is passed as the fallback, so reading this from an instance without a value
            // returns null.
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_Name",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Name", value,
                false,
                DefaultParameterScope);
        }

        /// <summary> The Type of the Location Bounding Solid </summary>
        public string Type
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_Type",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Type", value,
                false,
                DefaultParameterScope);
        }

        /// <summary> The Layout of the Location Bounding Solid </summary>
        public string Layout
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_Layout",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Layout", value,
                false,
                DefaultParameterScope);
        }

        /// <summary> The Status of the Location Bounding Solid </summary>
        public string Status
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_Status",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Status", value,
                false,
                DefaultParameterScope);
        }

        /// <summary> The Scope of the Location Bounding Solid </summary>
        public string ScopeBox
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_ScopeBox",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_ScopeBox", value,
                false,
                DefaultParameterScope);
        }

        /// <summary>
        /// A new Guid is built on every access, but it always has the same value, so the same
        /// schema is found each time. Changing it would leave data stored under the old schema
        /// unreachable.
        /// </summary>
        private static Guid SchemaId => new Guid("52895F9C-7BC5-4E6A-91BB-DE16D0B773B1");

        /// <summary> The Schema for writing data to Location Bounding Solids </summary>
        /// <returns>Location Schema</returns>
        public static Schema CreateSchema()
        {
            // An existing schema with this id is reused, so calling this again does not create a
            // duplicate.
            return ExtensibleStorageHelper.GetOrCreateSchema<string>(ApplicationBase.VendorId,
                SchemaId,
                "LocationStorage");
        }

        /// <summary> The Guid of the Location Bounding Solid </summary>
        public string Guid
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, "eV_LBS_Guid",
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Guid", value,
                false,
                DefaultParameterScope);
        }

        /// <summary> Whether the Location Bounding Solid is locked or not </summary>
        public bool IsLocked
        {
            // The lock state is stored in the parameter named eV_LBS_Collected, which is not among
            // the ParameterNames keys. It reads as false when no value is found.
            get => RevitExtensions.GetParameterValue<bool>(Instance, "eV_LBS_Collected", false, DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, "eV_LBS_Collected", value, false, DefaultParameterScope);
        }

        /// <summary> The LorbenixID of the Location Bounding Solid </summary>
        public string LorbenixId
        {
            get => RevitExtensions.GetParameterValue<string>(Instance, ParameterNames.LorbenixIdKey,
                null,
                DefaultParameterScope);
            set => RevitExtensions.SetParameter(Instance, ParameterNames.LorbenixIdKey, value,
                false,
                DefaultParameterScope);
        }

        /// <summary> A readonly struct that provides access to the Parameter
        /// names for individual data fields. </summary>
        public readonly struct ParameterNames
        {
            /// <summary> The Schema's Name Parameter </summary>
            public const string NameKey = "eV_LBS_Name";

            /// <summary> The Schema's Type Parameter </summary>
            public const string TypeKey = "eV_LBS_Type";

            /// <summary> The Schema's Layout Parameter </summary>
            public const string LayoutKey = "eV_LBS_Layout";

            /// <summary> The Schema's Status Parameter </summary>
            public const string StatusKey = "eV_LBS_Status";

            /// <summary> The Schema's ScopeBox Parameter </summary>
            public const string ScopeBoxKey = "eV_LBS_ScopeBox";

            /// <summary> The Schema's Guid Parameter </summary>
            public const string GuidKey = "eV_LBS_Guid";

            /// <summary> The Schema's LorbenixID Parameter </summary>
            public const string LorbenixIdKey = "eV_LBS_LorbenixId";
        }

        #endregion Parameters

        #region Data

        /// <summary> Set the Name of this Location Bounding Solid and write its
        /// Name, Type and Layout onto the Elements it contains in the given View </summary>
        /// <param name="view">The View to collect the contained Elements from</param>
        /// <param name="parameterValue">The Name to write</param>
        /// <param name="elementIds">The Ids of the Elements to consider</param>
        public void ApplyToElements(View view, string parameterValue, HashSet<ElementId> elementIds)
        {
            Name = parameterValue;
            // Name is written back first, so the value stamped onto elements always matches the
            // solid's own Name. Type and Layout are read from the solid at the moment of the call.
            QueryHelpers.ForEach<Element>(GetContainedElements(view, false, elementIds),
                element => WriteParameters(element, parameterValue, Type, Layout));
        }

        /// <summary> Get the Elements whose geometry meets the largest solid of this Location
        /// Bounding Solid, leaving out and then adding the Ids of the given set </summary>
        /// <param name="view">The View to collect from; the whole document when null</param>
        /// <param name="inverted">Whether the Elements outside the solid are taken instead</param>
        /// <param name="elementIds">The Ids already taken; null takes every Element</param>
        internal IEnumerable<Element> GetContainedElements(View view, bool inverted, HashSet<ElementId> elementIds)
        {
            Options options = new Options();
            options.View = view;
            Solid shape = Instance.get_Geometry(options).OfType<GeometryInstance>().First()
                .GetInstanceGeometry().OfType<Solid>().OrderByDescending(solid => solid.Volume).First();
            FilteredElementCollector collector = view == null
                ? new FilteredElementCollector(Instance.Document)
                : new FilteredElementCollector(Instance.Document, view.Id);
            Element[] elements = collector
                .WhereElementIsNotElementType()
                .WherePasses(new ElementIntersectsSolidFilter(shape, inverted))
                .Where(element => element.Id != Instance.Id && (elementIds == null || !elementIds.Contains(element.Id)))
                .ToArray();
            QueryHelpers.ForEach<Element>(elements, element => elementIds?.Add(element.Id));
            return elements;
        }

        /// <summary> Write the Location Bounding Solid parameters onto the given Element </summary>
        /// <param name="element">The Element to write to</param>
        /// <param name="name">The Name value</param>
        /// <param name="type">The Type value</param>
        /// <param name="layout">The Layout value</param>
        internal static void WriteParameters(Element element, string name, string type, string layout)
        {
            // The three parameters are written in this fixed order onto any element passed in,
            // using instance scope.
            RevitExtensions.SetParameter(element, "eV_LBS_Name", name, false, DefaultParameterScope);
            RevitExtensions.SetParameter(element, "eV_LBS_Type", type, false, DefaultParameterScope);
            RevitExtensions.SetParameter(element, "eV_LBS_Layout", layout, false, DefaultParameterScope);
        }

        /// <summary> Get the bounds of the Location Bounding Solid from the points along its edges </summary>
        /// <returns>The transformed box spanning all edge points</returns>
        public TransformedBox GetBounds()
        {
            // The geometry is read as seen in the view found through ViewFilterCache.ViewFilter,
            // so the resulting bounds depend on that view.
            var geometry = RevitExtensions.GetGeometry(Instance,
                RevitExtensions.FindView(Instance.Document, ViewFilterCache.ViewFilter),
                false);
            // Every edge of every solid is tessellated, so curved edges add their intermediate
            // points and the box spans them rather than only the vertices. Geometry that is not a
            // Solid is ignored; if no solid edges are found, the Max and Min calls below throw on
            // the empty sequence.
            var points = geometry.Geometry
                .OfType<Solid>()
                .SelectMany(solid => solid.Edges.Cast<Edge>())
                .Select(edge => edge.AsCurve())
                .SelectMany(curve => curve.Tessellate())
                .ToArray();

            double maxX = points.Max(point => point.X);
            double maxY = points.Max(point => point.Y);
            double maxZ = points.Max(point => point.Z);
            double minX = points.Min(point => point.X);
            double minY = points.Min(point => point.Y);
            double minZ = points.Min(point => point.Z);

            // The extremes are taken in the coordinates of the returned geometry, and its
            // Transform travels with them. Edge points spanning x from -2 to 5 give a box with a
            // max X of 5 and a min X of -2 before any transform is applied.
            return new TransformedBox(geometry.Transform,
                new XYZ(maxX, maxY, maxZ),
                new XYZ(minX, minY, minZ));
        }

        /// <summary> Get the Space Element matching the bounds of the Location Bounding Solid </summary>
        public Element GetSpaceElement()
            => ViewBuilderBase.FindBestElement(Instance.Document, GetBounds());

        public override bool Equals(object obj)
        {
            // Wrapper instances compare by the FamilyInstance they hold. A raw object is compared
            // against that instance directly, so a wrapper can be compared to the element itself.
            if (obj is LbsLocation other)
                return Instance.Equals(other.Instance);

            return Instance.Equals(obj);
        }

        /// <summary>
        /// The hash comes from the wrapped instance, so it agrees with Equals and lets wrappers of
        /// the same element collide in sets and dictionaries.
        /// </summary>
        public override int GetHashCode()
            => Instance.GetHashCode();

        #endregion Data

        #region General Utilities

        /// <summary> Whether the Location Bounding Solids match the naming pattern </summary>
        /// <param name="instance">The FamilyInstance to test the name against</param>
        /// <returns>Whether eV_LBS pattern matches</returns>
        public static bool IsLbsInstance(FamilyInstance instance)
            => StringExtensions.EndsWithInvariant(
                RevitExtensions.GetFamilyName(instance), "eV_LBS");

        /// <summary> Get the Location Bounding Solid instances of the given Document </summary>
        /// <param name="doc">The Revit document to search within. </param>
        /// <param name="filter">An optional extra filter the instances must pass</param>
        /// <returns>The matching Location Bounding Solid instances</returns>
        public static IEnumerable<FamilyInstance> GetInstances(
            Document doc,
            ElementFilter filter = null)
        {
            // The family name filter is built into the collector, so the EndsWith test runs inside
            // Revit rather than against each instance returned.
            var collector = new FilteredElementCollector(doc)
                .OfClass(typeof(FamilyInstance))
                .OfCategory(BuiltInCategory.OST_GenericModel)
                .WherePasses(new ElementParameterFilter(
                    RevitExtensions.CreateFilterRule(
                        new ElementId(BuiltInParameter.ALL_MODEL_FAMILY_NAME),
                        RevitExtensions.FilterCondition.EndsWith,
                        "eV_LBS")));

            // An optional filter only narrows the result further. It never widens it past generic
            // models whose family name ends in eV_LBS.
            if (filter != null)
                collector = collector.WherePasses(filter);

            return collector.Cast<FamilyInstance>();
        }

        #endregion General Utilities
    }
}
