/*
 * Extension methods for Revit documents, elements, connectors, geometry and parameters. Most of
 * the public names are thin aliases: several of them forward to one private helper, so callers
 * using different names reach the same code and get the same result. A few members do the work
 * themselves: collecting nested family instances and group members recursively, joining a
 * connector to the nearest open connector, writing a parameter value according to its storage
 * type, building a valid parameter name, and binding shared parameter definitions to categories.
 * The static tables at the top are shared by the whole partial class. Changes to the model go
 * through RunInTransaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        // A title block's marker asks for an orientation's view under the orientation's own name.
        private static readonly IReadOnlyDictionary<AssemblyDetailViewOrientation, string> OrientationLabels = Enum.GetValues(typeof(AssemblyDetailViewOrientation)).Cast<AssemblyDetailViewOrientation>().ToDictionary(orientation => orientation, orientation => orientation.ToString());

        // The physical ends that joints are made at: an element's ends, and a tap's place on a run.
        private static readonly HashSet<ConnectorType> ConnectorTypes = new HashSet<ConnectorType> { ConnectorType.End, ConnectorType.Curve };

        /// <summary>
        /// The character the CLR puts before the generic arity in a type's runtime name, as in
        /// List`1.
        /// </summary>
        private const char GenericArityMarker = '`';

        private static readonly HashSet<Autodesk.Revit.DB.BuiltInCategory> ConnectorCategories = new HashSet<Autodesk.Revit.DB.BuiltInCategory> { Autodesk.Revit.DB.BuiltInCategory.OST_DuctCurvesInsulation, Autodesk.Revit.DB.BuiltInCategory.OST_PipeCurvesInsulation };

        /// <summary>
        /// Not readonly, so it can be assigned at run time; until it is, it holds 0.
        /// </summary>
        private static double NumericTolerance;

        // The centre-line categories (CenterLineCategories) are named nowhere in the files: the set starts empty.
        private static readonly HashSet<Autodesk.Revit.DB.BuiltInCategory> OtherCategories = new HashSet<Autodesk.Revit.DB.BuiltInCategory>();

        private const string SharedParameterGuid = "B995509B-4E65-8146-91DF-B7D7CD49365B";

        private static readonly Dictionary<Asti.Autodesk.Revit.PublicDefinitions.PartCutType, string> PartCutLabels;

        /// <summary>
        /// Decimal places kept by RoundLength and TruncateLength. RoundLength uses Math.Round's
        /// default midpoint rule, which rounds to even: 1.2345 gives 1.234, while 1.23456 gives
        /// 1.235.
        /// </summary>
        public const int DefaultPrecision = 3;

        private static readonly Dictionary<Autodesk.Revit.DB.Fabrication.FabricationPartCompareType, string> FabricationCompareLabels;

        /// <summary>
        /// Lookup is two-level: outer key is the document key, inner key the parameter name.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, Guid>> GuidsByGroupAndName = new Dictionary<string, Dictionary<string, Guid>>();

        private const char GenericOpenChar = '<';

        private const char GenericCloseChar = '>';

        private const char PipeSeparator = '|';

        private static readonly Dictionary<Autodesk.Revit.DB.ScheduleFilterType, string> ScheduleFilterLabels;

        /// <summary>
        /// The shared parameter GUIDs by name, kept per document key.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Guid>> SharedParameterGuidMaps => GuidsByGroupAndName;

        /// <summary>
        /// Returns a map from parameter name to GUID for the document, with refresh passed through
        /// as given.
        /// </summary>
        private static Dictionary<string, Guid> AddAllParameters(Document document, bool refresh) => GetSharedParameterGuids(document, refresh);

        /// <summary>
        /// Categories whose elements hold other elements.
        /// </summary>
        public static HashSet<BuiltInCategory> ContainerCategories { get; } = new HashSet<BuiltInCategory> { BuiltInCategory.OST_IOSModelGroups, BuiltInCategory.OST_Assemblies };

        #region Documents and transactions

        /// <summary>
        /// Caches that hold one entry per document use this key.
        /// </summary>
        public static string GetDocumentKey(this Document document) => GetTitleOrEmpty(document);

        /// <summary>
        /// Same result as GetDocumentKey, so a key built under either name finds the same entry in
        /// the per-document caches.
        /// </summary>
        public static string DocumentKey(this Document document) => GetTitleOrEmpty(document);

        private static string GetDocumentTitle(Document document) => GetTitleOrEmpty(document);

        /// <summary>
        /// IsProjectDocument and IsValidDocument give the same answer for the same arguments; isUfd
        /// is passed through unchanged.
        /// </summary>
        public static bool IsProjectDocument(this Document document, bool isUfd = false) => HasOwnedWorksets(document, isUfd);

        public static bool IsValidDocument(this Document document, bool isUfd = false) => HasOwnedWorksets(document, isUfd);

        /// <summary>
        /// RunTransaction and ExecuteTransaction both run the action through RunInTransaction under
        /// the given name.
        /// </summary>
        public static void RunTransaction(this Document document, string transactionName, Action action) => RunInTransaction(document, transactionName, action);

        public static void ExecuteTransaction(this Document document, string transactionName, Action action) => RunInTransaction(document, transactionName, action);

        /// <summary>
        /// Runs the change in a transaction; a change the document refuses is reported as false.
        /// </summary>
        public static bool SafeSetProperty(this Document document, string transactionName, Action action)
        {
            // The try covers both the transaction handling and the action itself, since
            // RunInTransaction runs the action inside it.
            try
            {
                RunInTransaction(document, transactionName, action);
                // Reached only when RunInTransaction returns without throwing.
                return true;
            }
            catch (Exception)
            {
                // Every exception is turned into false and is not rethrown, so its type and
                // message go no further than this method.
                return false;
            }
        }

        /// <summary>
        /// Holds the same entries as GetAllLinkedDocuments, but the tuple elements are unnamed
        /// here, so callers read them as Item1 and Item2 instead of Link and Document.
        /// </summary>
        public static Dictionary<string, (RevitLinkInstance, Document)> GetLinkedDocuments(this Document document) => ToLinkedDocumentDictionary(document);

        public static Dictionary<string, (RevitLinkInstance Link, Document Document)> GetAllLinkedDocuments(this Document document) => ToLinkedDocumentDictionary(document);

        /// <summary>
        /// The titles of the loaded linked models.
        /// </summary>
        public static IEnumerable<string> GetLinkedModels(this Document document) => ToLinkedDocumentDictionary(document).Keys;

        /// <summary>
        /// True when another user holds the element, so it cannot be changed here.
        /// </summary>
        public static bool IsCheckedOutByOtherUser(this Element element, out string owner, bool defaultValue = false) => TryGetWorksharingOwner(element, out owner, defaultValue);

        /// <summary>
        /// Same test as IsCheckedOutByOtherUser, with defaultValue left at false.
        /// </summary>
        public static bool IsReadOnly(this Element element, out string owner) => TryGetWorksharingOwner(element, out owner);

        #endregion

        #region Elements and ids

        /// <summary>
        /// IsValid, IsValidId and IsValidObject all give the same answer for the same id, from
        /// IsValidElementId.
        /// </summary>
        public static bool IsValid(this ElementId elementId) => IsValidElementId(elementId);

        public static bool IsValidId(this ElementId elementId) => IsValidElementId(elementId);

        public static bool IsValidObject(this ElementId elementId) => IsValidElementId(elementId);

        public static bool IsValidElement(this Element element) => IsUsableElement(element);

        public static BuiltInCategory GetBuiltInCategory(this Element element) => GetCategory(element);

        /// <summary>
        /// GetElementIds, GetIds and SelectIds all forward to ToElementIds.
        /// </summary>
        public static IEnumerable<ElementId> GetElementIds(this IEnumerable<Element> elements) => ToElementIds(elements);

        public static IEnumerable<ElementId> GetIds(this IEnumerable<Element> elements) => ToElementIds(elements);

        public static IEnumerable<ElementId> SelectIds(this IEnumerable<Element> elements) => ToElementIds(elements);

        public static IEnumerable<Element> GetElements(this IEnumerable<ElementId> elementIds, Document document) => ToElements(elementIds, document);

        /// <summary>
        /// GetParameterElement and GetProjectParameter run the same lookup by name.
        /// </summary>
        public static ParameterElement GetParameterElement(this Document document, string name) => FindParameterElement(document, name);

        public static ParameterElement GetProjectParameter(this Document document, string name) => FindParameterElement(document, name);

        public static Level[] GetLevels(this Document document) => GetLevelsByElevation(document);

        public static Element GetOwner(this Connector connector) => connector.Owner;

        /// <summary>
        /// True whenever GetConnectorManager returns a manager; the manager itself is discarded.
        /// </summary>
        public static bool HasConnectorManager(this Element element) => GetConnectorManager(element) != null;

        /// <summary>
        /// CheckElement reports whatever HasConnectors reports, and IsPreferredOwner whatever
        /// IsFitting reports.
        /// </summary>
        public static bool CheckElement(this Element element) => HasConnectors(element);

        public static bool IsPreferredOwner(this Element element) => IsFitting(element);

        private static bool IsExcluded(Element element) => IsCategoryHidden(element);

        /// <summary>
        /// True for classes whose elements are instances and so may have an element type.
        /// </summary>
        private static bool IsTypedObject(Type type) => !typeof(ElementType).IsAssignableFrom(type);

        /// <summary>
        /// Elements placed along a curve, such as pipes, ducts and their runs.
        /// </summary>
        public static bool IsCurveElement(this Element element) => element?.Location is LocationCurve;

        /// <summary>
        /// Same test as IsCurveElement: a null element, or one whose location is a point or
        /// missing, gives false.
        /// </summary>
        public static bool IsAlignable(this Element element) => IsCurveElement(element);

        /// <summary>
        /// Pipes, ducts, conduits and cable trays, and straight fabrication parts: the elements a
        /// sleeve is placed around.
        /// </summary>
        public static bool IsSleeveCandidate(this Element element) => element is MEPCurve || (element is FabricationPart part && part.IsAStraight());

        /// <summary>
        /// Fabrication hangers and supports.
        /// </summary>
        public static bool IsSupportItem(this Element element) => element is FabricationPart part && part.IsAHanger();

        /// <summary>
        /// True when the element carries stored data, which the clash highlighting writes.
        /// </summary>
        public static bool HasClashFlag(this Element element) => element.GetEntitySchemaGuids().Any();

        /// <summary>
        /// The element itself when asked, the family instances nested in it at any depth and,
        /// when asked, the elements that depend on it, such as its insulation.
        /// </summary>
        public static IEnumerable<Element> GetSubComponents(this Element element, bool includeSelf = true, bool includeDependents = false)
        {
            // The element's own document resolves both the nested ids and the dependent ids.
            Document document = element.Document;
            // Each nested instance is expanded with includeSelf true, so it appears itself,
            // followed by its own nested instances, depth first. includeDependents is passed down,
            // so the dependents of nested instances are collected as well. Ids the document cannot
            // resolve are skipped. Example: A nests B and B nests C, so A gives A, B, C. The query
            // is lazy, so the document is read only when the result is enumerated.
            IEnumerable<Element> nested = element is FamilyInstance familyInstance
                ? familyInstance.GetSubComponentIds().Select(document.GetElement).Where(sub => sub != null).SelectMany(sub => GetSubComponents(sub, true, includeDependents))
                : Enumerable.Empty<Element>();
            // A null filter asks Revit for all dependent ids. The element's own id is removed from
            // the list, so it is not returned a second time.
            IEnumerable<Element> dependents = includeDependents
                ? element.GetDependentElements(null).Where(id => id != element.Id).Select(document.GetElement).Where(dependent => dependent != null)
                : Enumerable.Empty<Element>();
            // The order is self, then nested instances, then this element's dependents. Nothing is
            // de-duplicated, so an element reached by two paths appears twice.
            return (includeSelf ? new[] { element } : Enumerable.Empty<Element>()).Concat(nested).Concat(dependents);
        }

        public static IEnumerable<Element> GetSubElements(this Element element, bool includeSelf = true, bool includeDependents = false) => GetSubComponents(element, includeSelf, includeDependents);

        /// <summary>
        /// includeDependents is left at false, so only the element and its nested family instances
        /// are returned.
        /// </summary>
        public static IEnumerable<Element> GetNestedElements(this Element element, bool includeSelf = true) => GetSubComponents(element, includeSelf);

        public static IEnumerable<Element> GetDependentElements(this Element element, bool includeSelf, bool includeDependents) => GetSubComponents(element, includeSelf, includeDependents);

        /// <summary>
        /// The element itself is always included; includeHosted only decides whether dependents are
        /// added.
        /// </summary>
        private static IEnumerable<Element> GetDependents(Element element, bool includeHosted) => GetSubComponents(element, true, includeHosted);

        /// <summary>
        /// Each element with its nested family instances.
        /// </summary>
        public static IEnumerable<Element> ExpandElements(this IEnumerable<Element> elements) => elements.SelectMany(element => GetSubComponents(element));

        /// <summary>
        /// The members of a group, and when asked the members of the groups inside it; the group
        /// itself comes first when asked.
        /// </summary>
        public static IEnumerable<Element> GetGroupMembers(this Element element, bool recursive = true, bool includeSelf = false)
        {
            Document document = element.Document;
            // Anything that is not a Group yields no members. Member ids that no longer resolve
            // are skipped.
            IEnumerable<Element> members = element is Group group
                ? group.GetMemberIds().Select(document.GetElement).Where(member => member != null)
                : Enumerable.Empty<Element>();
            if (recursive)
            {
                // A nested group is replaced by itself followed by its own members, to any depth.
                // Example: group G holds wall W and group H, and H holds door D. Recursive gives
                // W, H, D; non-recursive gives W, H.
                members = members.SelectMany(member => member is Group ? GetGroupMembers(member, true, true) : new[] { member });
            }
            // With includeSelf, the outer group comes before all of its members.
            return (includeSelf ? new[] { element } : Enumerable.Empty<Element>()).Concat(members);
        }

        /// <summary>
        /// A null instance gives null rather than an exception.
        /// </summary>
        public static string GetFamilyName(this FamilyInstance instance) => instance?.Symbol.FamilyName;

        public static string GetTitleBlockName(this FamilyInstance titleBlock) => GetFamilyName(titleBlock);

        /// <summary>
        /// The size here is the name of the title block's type.
        /// </summary>
        public static string GetTitleBlockSize(this FamilyInstance titleBlock) => titleBlock?.Symbol.Name;

        public static string MarkerName(this FamilyInstance instance) => GetFamilyName(instance);

        /// <summary>
        /// Where a pass-through element is stored on a sleeve.
        /// </summary>
        public static string ToParameterValue(this Element element) => element?.UniqueId;

        /// <summary>
        /// Gives 0 when there is no dependent element or when it is not insulation or lining.
        /// Otherwise it is the thickness in Revit's internal length unit, feet.
        /// </summary>
        public static double GetInsulationThickness(this Element element) => (GetDependentElement(element) as InsulationLiningBase)?.Thickness ?? 0;

        public static double GetExtent(this Element element) => GetLength(element);

        public static double GetElementSize(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
            => GetConnectorSize(element, useAlternate, inRealWorldFt, defaultToReturn, throwException);

        public static double CalculateSize(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
            => GetConnectorSize(element, useAlternate, inRealWorldFt, defaultToReturn, throwException);

        /// <summary>
        /// Returns the number from GetConnectorSize, like GetElementSize and CalculateSize, with
        /// the same arguments.
        /// </summary>
        public static double FormatLength(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
            => GetConnectorSize(element, useAlternate, inRealWorldFt, defaultToReturn, throwException);

        private static double GetConduitDetail(Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
            => GetConnectorSize(element, useAlternate, inRealWorldFt, defaultToReturn, throwException);

        /// <summary>
        /// Unlike the aliases above it, this one forwards to GetParameterSize, not
        /// GetConnectorSize.
        /// </summary>
        public static double CalculateValue(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
            => GetParameterSize(element, useAlternate, inRealWorldFt, defaultToReturn, throwException);

        /// <summary>
        /// The reference is passed through, so any change GetPartCutType makes to elementRef
        /// reaches the caller.
        /// </summary>
        private static PartCutType ResolveCutType(ref ElementRef elementRef) => GetPartCutType(ref elementRef);

        private static IEnumerable<ValueTuple<int, int, FabricationServiceButton>> EnumerateButtons(FabricationConfiguration configuration, int buttonMode = -1) => ServiceButtons(configuration, buttonMode);

        #endregion

        #region Connectors

        public static bool CanConnectTo(this Connector connector, Connector other) => IsCompatibleWith(connector, other);

        /// <summary>
        /// view defaults to null and is handed to GetOppositeConnector as is.
        /// </summary>
        public static Connector ProjectConnector(this Element element, Connector connector, View view = null) => GetOppositeConnector(element, connector, view);

        /// <summary>
        /// Connects the connector to the closest open connector of another element in the same
        /// domain, when that one lies on it.
        /// </summary>
        public static void ConnectToNearest(this Connector connector)
        {
            Element owner = connector.Owner;
            // Scans every non-type element in the owner's document, so the cost grows with model
            // size. The owner itself is excluded, so the connector never pairs with a sibling on
            // the same element. Only unconnected connectors of the same domain are ranked, by the
            // distance between their origins.
            Connector nearest = new FilteredElementCollector(owner.Document).WhereElementIsNotElementType()
                .Where(element => element.Id != owner.Id)
                .SelectMany(element => GetConnectors(element))
                .Where(other => !other.IsConnected && other.Domain == connector.Domain)
                .OrderBy(other => other.Origin.DistanceTo(connector.Origin))
                .FirstOrDefault();
            // Only the single closest candidate is tested for coincidence. If it is not
            // coincident, nothing is connected, even when a farther candidate would be. An empty
            // model gives null and nothing happens.
            if (nearest != null && IsCoincidentWith(nearest.Origin, connector.Origin))
            {
                // Changes the model, so the call needs an open transaction, like those
                // RunInTransaction opens.
                connector.ConnectTo(nearest);
            }
        }

        #endregion

        #region Geometry

        public static (XYZ start, XYZ end) GetEndPoints(this Curve curve) => GetEndpoints(curve);

        public static XYZ GetDirection(this XYZ from, XYZ to) => GetDirectionTo(from, to);

        public static XYZ Flatten(this XYZ point) => ZeroZ(point);

        /// <summary>
        /// Example: (0,0,0) and (2,4,6) give (1,2,3).
        /// </summary>
        public static XYZ GetMidpoint(this XYZ first, XYZ second) => (first + second) / 2;

        /// <summary>
        /// The run's line itself, on which the hanger's base point is evaluated.
        /// </summary>
        public static Curve GetOrigin(this Line line) => line;

        /// <summary>
        /// The direction is handed to GetProjectedMidpoint unchanged.
        /// </summary>
        public static XYZ GetCentroid(this IEnumerable<XYZ> points, XYZ direction) => GetProjectedMidpoint(points, direction);

        /// <summary>
        /// The point furthest from the origin.
        /// </summary>
        public static XYZ GetReferencePoint(this IEnumerable<XYZ> points, XYZ origin) => points.OrderByDescending(point => point.DistanceTo(origin)).First();

        public static XYZ Evaluate(this Plane plane, UV uv) => GetPointFromUV(plane, uv);

        public static XYZ ToXyz(this Plane plane, UV uv) => GetPointFromUV(plane, uv);

        private static UV GetUvOnXoy(Plane plane, XYZ point)
        {
            // Plane.Project gives the point's coordinates along the plane's X and Y directions,
            // plus its distance from the plane; the distance is discarded.
            plane.Project(point, out UV uv, out double _);
            return uv;
        }

        public static Line CreateBoundedLine(this Line axis, double start, double end) => GetSubLine(axis, start, end);

        public static Line Translate(this Line line, XYZ vector) => TranslateLine(line, vector);

        /// <summary>
        /// A curve that is not a Line, such as an arc, gives null.
        /// </summary>
        public static Line ToLine(this Curve curve) => curve as Line;

        public static double GetDistance(this Line line, XYZ point) => DistanceToLine(line, point);

        public static double DistanceTo(this Face face, XYZ point) => GetDistanceToSurface(face, point);

        public static double GetElevationOnPlane(this Plane plane, XYZ point) => GetRelativeDistance(plane, point);

        public static XYZ IntersectPlane(this Plane plane, Line line) => GetIntersectionWithLine(plane, line);

        /// <summary>
        /// Returns a single IntersectionResult, not all of them, next to the comparison result.
        /// </summary>
        public static ValueTuple<SetComparisonResult, IntersectionResult> IntersectCurve(this Face face, Curve curve) => GetFirstIntersection(face, curve);

        private static ValueTuple<SetComparisonResult, IntersectionResult> GetIntersection(Curve curve, Curve otherCurve) => GetFirstIntersection(curve, otherCurve);

        /// <summary>
        /// Same call as the private GetIntersection, under a public name.
        /// </summary>
        public static ValueTuple<SetComparisonResult, IntersectionResult> GetClosestPoints(this Curve curve, Curve otherCurve) => GetFirstIntersection(curve, otherCurve);

        /// <summary>
        /// A null array becomes an empty one, so callers can loop without a null check. The results
        /// keep Revit's order.
        /// </summary>
        private static ValueTuple<SetComparisonResult, IntersectionResult[]> CombineIntersectionResults(SetComparisonResult result, IntersectionResultArray results)
            => (result, results == null ? Array.Empty<IntersectionResult>() : results.Cast<IntersectionResult>().ToArray());

        /// <summary>
        /// IsAlmostEqual, IsAlmostEqualTo, AreWithinTolerance and IsNear all call
        /// XYZ.IsAlmostEqualTo with the tolerance the caller gives.
        /// </summary>
        public static bool IsAlmostEqual(this XYZ first, XYZ second, double tolerance) => first.IsAlmostEqualTo(second, tolerance);

        public static bool IsAlmostEqualTo(this XYZ first, XYZ second, double tolerance) => first.IsAlmostEqualTo(second, tolerance);

        public static bool AreWithinTolerance(this XYZ first, XYZ second, double tolerance) => first.IsAlmostEqualTo(second, tolerance);

        public static bool IsNear(this XYZ first, XYZ second, double tolerance) => first.IsAlmostEqualTo(second, tolerance);

        /// <summary>
        /// Defaults to 0.1 and uses IsParallelTo, while IsParallel and IsAligned below default to
        /// 0.5 and use IsCollinearWith.
        /// </summary>
        public static bool IsCodirectional(this XYZ first, XYZ second, double tolerance = 0.1) => IsParallelTo(first, second, tolerance);

        public static bool IsParallel(this XYZ first, XYZ second, double tolerance = 0.5) => IsCollinearWith(first, second, tolerance);

        public static bool IsAligned(this XYZ first, XYZ second, double tolerance = 0.5) => IsCollinearWith(first, second, tolerance);

        public static ElementGeometry GetElementGeometry(this Element element, View view = null, bool logTypeMessage = false) => CreateViewContext(element, view, logTypeMessage);

        public static ElementGeometry GetGeometry(this Element element, View view = null, bool logTypeMessage = false) => CreateViewContext(element, view, logTypeMessage);

        /// <summary>
        /// Rounded to DefaultPrecision decimals.
        /// </summary>
        public static double RoundLength(this double length) => Math.Round(length, DefaultPrecision);

        /// <summary>
        /// Cut to DefaultPrecision decimals, so 2.34567 gives 2.345.
        /// </summary>
        public static double TruncateLength(this double length)
        {
            // With DefaultPrecision 3 the scale is 1000. Math.Truncate cuts toward zero, so
            // -2.34567 gives -2.345, not -2.346.
            double scale = Math.Pow(10, DefaultPrecision);
            return Math.Truncate(length * scale) / scale;
        }

        #endregion

        #region Families, views and schedules

        public static Family FindFamily(this Document document, string familyName, string familyPath, IFamilyLoadOptions loadOptions = null) => LoadFamily(document, familyName, familyPath, loadOptions);

        /// <summary>
        /// The helper receives typeName first and familyName second, the reverse of this method's
        /// own parameter order.
        /// </summary>
        public static FamilySymbol GetFamilySymbol(this Document document, string familyName, string typeName, string familyPath) => GetOrLoadFamilySymbol(document, typeName, familyName, familyPath);

        /// <summary>
        /// The file the family was loaded from, as the family document records it.
        /// </summary>
        public static string GetFamilyFilePath(this Family family)
        {
            // EditFamily opens a separate family document in memory. Revit refuses this while the
            // project document has an open transaction.
            Document familyDocument = family.Document.EditFamily(family);
            try
            {
                // The path is read while the family document is still open.
                return familyDocument.PathName;
            }
            finally
            {
                // Runs even when reading the path throws. It closes the copy without saving, so no
                // family document is left open.
                familyDocument.Close(false);
            }
        }

        public static string[] GetTitleBlockNames(this Document document) => GetFamilyNames(document);

        public static Dictionary<string, string[]> BuildTitleBlockLookup(this Document document) => GetFamilySymbolsByFamily(document);

        /// <summary>
        /// Type names from all families are merged, duplicates are removed and the rest sorted.
        /// Example: A has A1 and A3, B has A1 and B2, which gives A1, A3, B2.
        /// </summary>
        public static string[] GetTitleBlockTypeNames(this Document document)
            => GetFamilySymbolsByFamily(document).Values.SelectMany(names => names).Distinct().OrderBy(name => name).ToArray();

        public static IEnumerable<ViewFamilyType> GetViewFamilyTypes(this Document document)
            => new FilteredElementCollector(document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>();

        /// <summary>
        /// The scope-box category, with instances only, not their types.
        /// </summary>
        public static IEnumerable<Element> GetScopeBoxes(this Document document)
            => new FilteredElementCollector(document).OfCategory(BuiltInCategory.OST_VolumeOfInterest).WhereElementIsNotElementType();

        public static IEnumerable<ElementType> ViewportTypeNames(this Document document) => GetElementTypesInGroup(document, ElementTypeGroup.ViewportType);

        /// <summary>
        /// The View collector also yields view templates, so the filter sees them too. Gives null
        /// when nothing matches.
        /// </summary>
        public static View FindView(this Document document, Func<View, bool> filter)
            => new FilteredElementCollector(document).OfClass(typeof(View)).Cast<View>().FirstOrDefault(filter);

        public static View3D FindView3D(this Document document, Func<View3D, bool> filter)
            => new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(filter);

        public static ViewSchedule FindScheduleItem(this Document document, string scheduleName) => FindScheduleByName(document, scheduleName);

        public static IEnumerable<ScheduleField> GetScheduleFields(this ScheduleDefinition definition) => EnumerateFields(definition);

        #endregion

        #region Parameters

        /// <summary>
        /// The names of the parameters that the elements of the categories have.
        /// </summary>
        public static IEnumerable<string> GetParameterNames(this Document document, IEnumerable<BuiltInCategory> categories, ParameterScope scope = ParameterScope.All, bool skipFilter = false)
            => CollectParameterIds(document, categories, scope, skipFilter).Select(id => GetParameterName(document, id));

        /// <summary>
        /// FilterableParameters and GetAllowedParameterNames both give the same names as
        /// GetParameterNames for the same arguments.
        /// </summary>
        public static IEnumerable<string> FilterableParameters(this Document document, IEnumerable<BuiltInCategory> categories, ParameterScope scope = ParameterScope.All, bool skipFilter = false)
            => GetParameterNames(document, categories, scope, skipFilter);

        public static IEnumerable<string> GetAllowedParameterNames(this Document document, IEnumerable<BuiltInCategory> categories, ParameterScope scope = ParameterScope.All, bool skipFilter = false)
            => GetParameterNames(document, categories, scope, skipFilter);

        public static bool SetParameter(this Element element, string parameterName, object value, bool createNewFlag = false, ParameterScope scope = ParameterScope.All)
            => TrySetParameterValue(element, parameterName, value, createNewFlag, scope);

        public static bool SetParameterValue(this Element element, string parameterName, object value, bool createNewFlag = false, ParameterScope scope = ParameterScope.All)
            => TrySetParameterValue(element, parameterName, value, createNewFlag, scope);

        /// <summary>
        /// Writes the value in the parameter's own storage, after TryGetValueAsString has
        /// accepted it: Yes/No text and bools as 0 or 1, numbers parsed as plain numbers or as
        /// display values in the parameter's unit.
        /// </summary>
        public static bool TrySetValue(this Parameter parameter, object value, bool createNewFlag = false)
        {
            // Used only as a gate; the string it produces is discarded. createNewFlag is not read
            // in this method.
            if (!TryGetValueAsString(parameter, value, out string _))
                return false;

            // A string value is used as it is, anything else through ToString, and null stays
            // null.
            string text = value as string ?? value?.ToString();
            switch (parameter.StorageType)
            {
                case StorageType.String:
                    // Null text is stored as an empty string.
                    return parameter.Set(text ?? "");
                case StorageType.Integer:
                    if (value is bool flag)
                        return parameter.Set(flag ? 1 : 0);
                    if (value is int number)
                        return parameter.Set(number);
                    // Text that TryParseBool accepts becomes 0 or 1 only on a Yes/No parameter. On
                    // any other integer parameter, the same text goes to int.Parse.
                    if (TryParseBool(text, out bool parsedFlag) && ValueEqualityHelper.AreEqual(GetDataTypeId(parameter), DataTypeId.YesNo))
                        return parameter.Set(parsedFlag ? 1 : 0);
                    // int.Parse throws on text that is not a whole number, such as 2.5 or null,
                    // instead of returning false.
                    return parameter.Set(int.Parse(text));
                case StorageType.Double:
                    // A double is stored as given, in Revit's internal units: feet for a length.
                    if (value is double length)
                        return parameter.Set(length);
                    // Plain number text is also taken as internal units, so "1.5" on a length
                    // stores 1.5 ft. double.TryParse follows the current culture's decimal
                    // separator.
                    if (double.TryParse(text, out double parsed))
                        return parameter.Set(parsed);
                    // Otherwise the text is read as a display value in the parameter's unit, using
                    // the document's unit settings. If that parse fails, the && skips Set and the
                    // result is false.
                    return TryParseDisplayValue(text, parameter.Element.Document, GetUnitTypeId(parameter), out parsed) && parameter.Set(parsed);
                case StorageType.ElementId:
                    // A value of any other type throws InvalidCastException here.
                    return parameter.Set((ElementId)value);
                default:
                    // Reached for storage types the switch does not list, such as
                    // StorageType.None.
                    return false;
            }
        }

        public static bool SetValue(this Parameter parameter, object value, bool createNewFlag = false) => TrySetValue(parameter, value, createNewFlag);

        public static bool SetParameterValue(this Parameter parameter, object value, bool createNewFlag = false) => TrySetValue(parameter, value, createNewFlag);

        public static bool SetValueString(this Parameter parameter, string value, bool createNewFlag = false) => TrySetValue(parameter, value, createNewFlag);

        public static ParameterSpec GetSpec(this Definition definition) => GetDataTypeId(definition);

        public static ParameterSpec GetSpec(this Parameter parameter) => GetDataTypeId(parameter);

        public static ParameterSpec GetDataType(this Definition definition) => GetDataTypeId(definition);

        private static ParameterSpec GetSpecType(Parameter parameter) => GetDataTypeId(parameter);

        public static UnitSettings GetUnit(this Definition definition) => GetUnitTypeId(definition);

        public static UnitSettings GetUnit(this Parameter parameter) => GetUnitTypeId(parameter);

        /// <summary>
        /// Null when the element has no type, or when the type lacks that parameter.
        /// </summary>
        private static Parameter GetParameterFromType(Element element, BuiltInParameter builtInParameter) => GetElementType(element)?.get_Parameter(builtInParameter);

        private static Parameter GetParameterFromType(Element element, Guid guid) => GetElementType(element)?.get_Parameter(guid);

        public static bool TryGetBuiltInParameter(this ElementId parameterId, out BuiltInParameter builtInParameter) => IsBuiltInParameter(parameterId, out builtInParameter);

        /// <summary>
        /// True when the number names a parameter that Revit defines.
        /// </summary>
        public static bool TryGetBuiltInParameter(this BuiltInParameter candidate, out BuiltInParameter builtInParameter)
        {
            // Enum.IsDefined accepts only values that match a named member, so a cast number that
            // matches no member gives false. INVALID is excluded by name even though it is
            // defined.
            bool defined = candidate != BuiltInParameter.INVALID && Enum.IsDefined(typeof(BuiltInParameter), candidate);
            // The out value is INVALID whenever the result is false.
            builtInParameter = defined ? candidate : BuiltInParameter.INVALID;
            return defined;
        }

        /// <summary>
        /// A name that spells out a built-in parameter is turned into its number, which the
        /// lookup then reads as a built-in parameter; any other name is returned as it is.
        /// </summary>
        private static string NormalizeBuiltInParameterName(string parameterName, out string builtInName)
        {
            builtInName = null;
            // The int.TryParse check comes first because Enum.TryParse also accepts numeric text,
            // even for numbers that match no member; such names are passed through. Matching is
            // case-sensitive, so "ALL_MODEL_MARK" is converted but "all_model_mark" is not.
            if (!int.TryParse(parameterName, out int _) && Enum.TryParse(parameterName, out BuiltInParameter builtInParameter) && builtInParameter != BuiltInParameter.INVALID)
            {
                builtInName = parameterName;
                // The enum's integer value as text, which the lookup then reads as a built-in
                // parameter id.
                return ((int)builtInParameter).ToString();
            }
            // builtInName stays null on this path.
            return parameterName;
        }

        public static bool TryParseBoolean(this string value, out bool parsedValue) => TryParseBool(value, out parsedValue);

        public static bool IsBlank(this string text) => string.IsNullOrWhiteSpace(text);

        /// <summary>
        /// Characters that Revit refuses in the name of a parameter.
        /// </summary>
        private const string InvalidNameCharacters = "\\:{}[]|;<>?`~";

        /// <summary>
        /// Drops the line breaks and the characters Revit refuses in a name. When a unique name is
        /// asked, a number is added until no parameter of the document has that name.
        /// </summary>
        public static string GetValidParameterName(string name, bool unique, Document document)
        {
            // A null name is treated as empty. Each character listed in InvalidNameCharacters is
            // removed from AppendText's result, then the ends are trimmed. Example: " Pipe [Size]:
            // A " gives "Pipe Size A".
            string validName = new string(AppendText(name ?? "", "").Where(character => InvalidNameCharacters.IndexOf(character) < 0).ToArray()).Trim();
            string candidate = validName;
            // Without unique, the cleaned name is returned with no lookup. With it, names are
            // tried in turn with no separator: "Mark", "Mark1", "Mark2", until
            // FindParameterElement finds nothing.
            for (int number = 1; unique && FindParameterElement(document, candidate) != null; number++)
            {
                candidate = string.Concat(validName, number);
            }
            return candidate;
        }

        /// <summary>
        /// The position of the first digit in the text.
        /// </summary>
        public static bool TryFindNumber(this string text, out int position)
        {
            // Counts the characters before the first digit: "Pipe 25" gives 5. Null gives 0, and
            // text with no digit gives its full length.
            position = text?.TakeWhile(character => !char.IsDigit(character)).Count() ?? 0;
            // False for null or empty text, and when no digit is found.
            return text != null && position < text.Length;
        }

        public static bool IsParameterReference(this string name) => IsBracketed(name);

        public static string NormalizeName(this string name) => TrimBrackets(name);

        private static string SplitName(string text, out string prefix) => SplitAtDelimiter(text, out prefix);

        public static string CleanName(this string name) => UnescapeText(name);

        /// <summary>
        /// Binds each shared parameter definition to the categories listed for its group, as an
        /// instance or a type parameter as TBinding says.
        /// </summary>
        private static void BindDefinitions<TBinding>(Document document, List<(DefinitionGroup, Definition)> definitions, Dictionary<string, IEnumerable<BuiltInCategory>> categoriesByGroup)
            where TBinding : ElementBinding
        {
            // All definitions are bound in a single transaction, named after BindSharedParameters.
            RunInTransaction(document, nameof(BindSharedParameters), () =>
            {
                foreach ((DefinitionGroup group, Definition definition) in definitions)
                {
                    // A fresh binding for each definition, so categories do not carry over between
                    // definitions. Only TypeBinding gives a type binding; any other TBinding gives
                    // an instance binding.
                    ElementBinding binding = typeof(TBinding) == typeof(TypeBinding) ? (ElementBinding)new TypeBinding() : new InstanceBinding();
                    // Dictionary indexing throws KeyNotFoundException when a definition's group
                    // name has no entry.
                    foreach (BuiltInCategory builtInCategory in categoriesByGroup[group.Name])
                    {
                        // Categories this document does not have come back as null and are left
                        // out of the binding.
                        Category category = Category.GetCategory(document, builtInCategory);
                        if (category != null)
                        {
                            binding.Categories.Insert(category);
                        }
                    }
                    // Insert returns false when the definition is already bound. ReInsert then
                    // replaces the old binding, so its categories are replaced rather than merged.
                    if (!document.ParameterBindings.Insert(definition, binding))
                    {
                        document.ParameterBindings.ReInsert(definition, binding);
                    }
                }
            });
        }

        #endregion
    }
}
