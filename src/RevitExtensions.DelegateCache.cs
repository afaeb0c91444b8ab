/*
 * Revit helpers for clearing views and schedules from a sheet, classifying connector profiles,
 * scanning text for marker characters and building section views, plus a cache of delegates over
 * small converter methods. RemoveSheetSchedules wraps the sheet in a SheetViewLookup closure
 * object. It maps each view id read from the sheet to the id of the viewport showing it, then
 * passes that list together with the ids of the sheet's ScheduleSheetInstance elements to further
 * calls. DelegateCache keeps one shared instance whose methods back static Func and Predicate
 * fields. Each field stays null until a caller builds its delegate and stores it, and later calls
 * reuse that delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
  internal static partial class RevitExtensions
  {
    /// <summary>
    /// Works in a fixed order: view ids are mapped to viewport ids first, the schedule instance ids
    /// are gathered next, and only then does the combined list go to the later calls.
    /// </summary>
    public static void RemoveSheetSchedules(this ViewSheet sheet)
    {
      // The closure object carries the sheet into the Select below, because GetSheetViewId is an
      // instance method that reads Sheet.
      SheetViewLookup lookup = new SheetViewLookup();
      lookup.Sheet = sheet;
      // A null sheet returns before any collector is built, so none of the later calls ever sees a
      // null sheet.
      if (lookup.Sheet == null)
      {
        return;
      }
      // ToList runs GetSheetViewId for every id right here. A view id with no matching viewport on
      // this sheet therefore throws before anything further is done.
      List<ElementId> viewIds = ((IEnumerable<ElementId>)CursorTrail.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet))
        .Select(new Func<ElementId, ElementId>(lookup.GetSheetViewId)).ToList();
      // OfType drops every collected element that is not a ScheduleSheetInstance. The ??
      // assignment builds the id delegate on the first call and reuses the stored one after that.
      InstanceHolder10310.ec7a59ad40f5a883eaa70a722c8e5266cb0(viewIds, ((IEnumerable)InstanceHolder0152.ec7a59ad40f5a883eaa70a722c8e5266cb0(
          ElementCollectorFactory.ec8891c8d34aaa140386e906e3845576110(
            InstanceHolder32.ec8891c8d34aaa140386e906e3845576110(InstanceHolder216.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet)),
            SingletonHolder0273.ec8891c8d34aaa140386e906e3845576110(ScheduleSheetInstanceTypeHandleProvider.GetScheduleSheetInstanceTypeHandle())),
          InstanceHolder10513.ec8891c8d34aaa140386e906e3845576110(SharedHolder8.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet))))
        .OfType<ScheduleSheetInstance>()
        .Select(DelegateCache.ScheduleInstanceToId ?? (DelegateCache.ScheduleInstanceToId =
          new Func<ScheduleSheetInstance, ElementId>(DelegateCache.Instance.GetScheduleSheetId))));
      // Runs after both groups of ids have been handed over, so it sees viewIds in its final
      // state.
      InstanceHolder314.ec7a59ad40f5a883eaa70a722c8e5266cb0(InstanceHolder216.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet), viewIds);
      ece639279d71e7731b8a296c7a7534e63b0.ec7a59ad40f5a883eaa70a722c8e5266cb0(InstanceHolder216.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet), SharedHolder8.ec7a59ad40f5a883eaa70a722c8e5266cb0(lookup.Sheet));
    }

    /// <summary>
    /// Holds the sheet for RemoveSheetSchedules, whose Select reads it through GetSheetViewId.
    /// </summary>
    private sealed class SheetViewLookup
    {
      /// <summary>
      /// Set once, before the Select uses it; GetSheetViewId reads Sheet.Document and Sheet.Id and
      /// would throw on null.
      /// </summary>
      public ViewSheet Sheet;

      /// <summary>
      /// The viewport on the sheet that shows the view, so that deleting it takes the view off the
      /// sheet and leaves the view in the model.
      /// </summary>
      internal ElementId GetSheetViewId(ElementId viewId)
      {
        // A collector given the sheet's id is limited to elements in that sheet view. First throws
        // InvalidOperationException when no viewport there has this ViewId. ElementId's ==
        // operator compares the id values.
        return new FilteredElementCollector(Sheet.Document, Sheet.Id).OfClass(typeof(Viewport)).Cast<Viewport>()
          .First(viewport => viewport.ViewId == viewId).Id;
      }
    }

    internal static int GetElementIdValue()
    {
      return MetricsCollector2.ec7a59ad40f5a883eaa70a722c8e5266cb0(ObjectHolder002.ec7a59ad40f5a883eaa70a722c8e5266cb0(ec79acfd41f43b6ef9ac8ba11926b6f82f0.ec8891c8d34aaa140386e906e3845576110()));
    }

    /// <summary>
    /// Only the first connector of the pair decides the result; the second is requested but not
    /// read.
    /// </summary>
    private static PartCutType GetPartCutType(ref ElementRef elementRef)
    {
      Connector first, second;
      TryGetConnectorPair(elementRef.element, out first, out second, ViewHolder.CurrentView);
      // With no first connector, the profile comes from a stored constant rather than from a
      // connector, so a missing connector still yields a cut type.
      ConnectorProfileType profile = first != null
        ? (ConnectorProfileType)InstanceHolder005.ec7a59ad40f5a883eaa70a722c8e5266cb0(first)
        : (ConnectorProfileType)ConstantTable.ReadInt32(43112);
      PartCutType cutType;
      // Round, rectangular and oval profiles each map to their own stored value. Any other
      // profile, including the fallback one, takes the default branch.
      switch (profile)
      {
        case ConnectorProfileType.Round:
          cutType = (PartCutType)ConstantTable.ReadInt32(43120);
          break;
        case ConnectorProfileType.Rectangular:
          cutType = (PartCutType)ConstantTable.ReadInt32(43116);
          break;
        case ConnectorProfileType.Oval:
          cutType = (PartCutType)ConstantTable.ReadInt32(43124);
          break;
        default:
          cutType = (PartCutType)ConstantTable.ReadInt32(43128);
          break;
      }
      return cutType;
    }

    /// <summary>
    /// Scans forward from just past index, one character at a time, until it meets one of two
    /// marker characters or the end of text. The char is widened to int for the comparisons, so the
    /// match is by code point.
    /// </summary>
    internal static bool TryFindDelimiter(string text, int index, out int nextIndex)
    {
      // nextIndex keeps this starting value on every path except the one that finds the second
      // marker.
      nextIndex = ConstantTable.ReadInt32(43132);
      // The offset is applied before the loop, so the character at the given index itself is not
      // examined.
      index += ConstantTable.ReadInt32(43136);
      while (index < SentinelHolder110.ec7a59ad40f5a883eaa70a722c8e5266cb0(text))
      {
        char current = UndoStack3.ec7a59ad40f5a883eaa70a722c8e5266cb0(text, index);
        // The first marker is checked before the second, so if both stored values are equal, the
        // first-marker branch wins.
        if (current != ConstantTable.ReadInt32(43140))
        {
          if (current == ConstantTable.ReadInt32(43144))
          {
            // Only this branch writes nextIndex, as an offset from the marker's position, and it
            // returns straight away.
            nextIndex = index + ConstantTable.ReadInt32(43148);
            return ConstantTable.ReadInt32(43152) != 0;
          }
        }
        else
        {
          return ConstantTable.ReadInt32(43156) != 0;
        }
        // A character matching neither marker is skipped; the loop then checks the bound again.
        index += ConstantTable.ReadInt32(43160);
      }
      // Reached when the scan hits the end without meeting either marker.
      return ConstantTable.ReadInt32(43164) != 0;
    }

    /// <summary>
    /// The three vectors are applied to a transform built from stored constants; that transform
    /// goes to a new box, and the box, document and a value from the family type go to the call
    /// that yields the view.
    /// </summary>
    private static ViewSection CreateSectionView(XYZ firstVector, XYZ secondVector, XYZ thirdVector, ref DocumentViewFamily context)
    {
      Transform transform = Holder1084.ec8891c8d34aaa140386e906e3845576110(
        XyzFactory.ec8891c8d34aaa140386e906e3845576110(ConstantTable.ReadDouble(43168), ConstantTable.ReadDouble(43176), ConstantTable.ReadDouble(43184)),
        ConstantTable.ReadDouble(43192));
      // All three vectors are set on the transform before the box receives it at the next step.
      Holder0234.ec7a59ad40f5a883eaa70a722c8e5266cb0(transform, firstVector);
      InstanceHolder658.ec7a59ad40f5a883eaa70a722c8e5266cb0(transform, secondVector);
      InstanceHolder0815.ec7a59ad40f5a883eaa70a722c8e5266cb0(transform, thirdVector);
      BoundingBoxXYZ box = new BoundingBoxXYZ();
      InstanceHolder544.ec7a59ad40f5a883eaa70a722c8e5266cb0(box, transform);
      BoundingBoxXYZ sectionBox = box;
      // The view is created in context.Document; the second argument is read from
      // context.FamilyType.
      return ec1a6be37e4e3daf7aad4e09fa366388590.ec8891c8d34aaa140386e906e3845576110(context.Document, SharedHolder8.ec7a59ad40f5a883eaa70a722c8e5266cb0(context.FamilyType), sectionBox);
    }

    [Serializable]
    internal sealed partial class DelegateCache
    {
      /// <summary>
      /// Each Func field starts null and is filled lazily by a caller with a delegate bound to
      /// Instance, as RemoveSheetSchedules does for ScheduleInstanceToId.
      /// </summary>
      public static Func<BuiltInCategory, ElementCategoryFilter> BuiltInCategoryToFilter;

      public static Func<Type, ElementClassFilter> TypeToClassFilter;

      public static Func<Connector, bool> ConnectorIsPrimary;

      public static Func<Connector, bool> ConnectorIsSecondary;

      public static Func<RevitLinkInstance, ValueTuple<RevitLinkInstance, Document>> LinkInstanceToPair;

      public static Func<ValueTuple<RevitLinkInstance, Document>, bool> LinkPairHasDocument;

      public static Func<ValueTuple<RevitLinkInstance, Document>, string> LinkPairName;

      public static Func<ValueTuple<RevitLinkInstance, Document>, string> LinkPairTitle;

      public static Func<ValueTuple<RevitLinkInstance, Document>, ValueTuple<RevitLinkInstance, Document>> LinkPairIdentity;

      public static Func<RevitLinkInstance, string> LinkInstanceName;

      public static Func<FamilySymbol, Family> SymbolToFamily;

      public static Func<Family, int> FamilyToInt;

      public static Func<Family, IEnumerable<ElementId>> FamilyToElementIds;

      public static Func<Level, double> LevelToDouble;

      public static Func<Level, int, ValueTuple<Level, int>> LevelWithIndex;

      public static Predicate<View3D> View3DPredicate;

      public static Func<View3D, bool> View3DIsValid;

      public static Func<Element, bool> ElementIsValid;

      public static Func<FillPatternElement, bool> FillPatternIsValid;

      public static Func<FillPatternElement, bool> FillPatternIsUsable;

      public static Func<FillPatternElement, string> FillPatternName;

      public static Func<string, string> StringIdentity;

      public static Func<Element, string> ElementName;

      public static Func<Element, string> ElementTypeName;

      public static Func<Element, ElementId> ElementToId;

      public static Func<ValueTuple<string, GraphicsStyle>, bool> NamedStyleIsValid;

      public static Func<ValueTuple<string, GraphicsStyle>, string> NamedStyleName;

      public static Func<ValueTuple<string, GraphicsStyle>, ElementId> NamedStyleId;

      public static Func<Element, bool> ElementFilterA;

      public static Func<string, string> StringNormalizer;

      public static Func<FamilySymbol, Family> SymbolToFamilyB;

      public static Func<IGrouping<Family, FamilySymbol>, string> FamilyGroupName;

      public static Func<FamilySymbol, string> SymbolName;

      public static Func<string, string> StringNormalizerB;

      public static Func<IGrouping<Family, FamilySymbol>, string[]> FamilyGroupNames;

      public static Func<Element, ElementId> ElementToIdB;

      public static Func<Connector, int> ConnectorToIntA;

      public static Func<Connector, bool> ConnectorIsValidA;

      public static Func<Connector, Element> ConnectorToElement;

      public static Func<Element, IEnumerable<ElementId>> ElementToIds;

      public static Func<Element, IEnumerable<Element>> ElementToChildren;

      public static Func<Element, IEnumerable<Element>> ElementToChildrenB;

      public static Func<Element, IEnumerable<Element>> ElementToChildrenC;

      public static Func<Connector, int> ConnectorToIntB;

      public static Func<Connector, int> ConnectorToIntC;

      public static Func<KeyValuePair<string, ConduitSizes>, IEnumerable<ConduitSize>> ConduitSizeSelector;

      public static Func<Connector, bool> ConnectorIsValidB;

      public static Func<Connector, bool> ConnectorIsValidC;

      public static Func<Connector, bool> ConnectorIsValidD;

      public static Func<Connector, bool> ConnectorIsValidE;

      public static Func<Connector, bool> ConnectorIsValidF;

      public static Func<Connector, bool> ConnectorIsValidG;

      public static Func<Connector, int> ConnectorToIntD;

      public static Func<Connector, bool> ConnectorIsValidH;

      public static Func<IList<Connector>, bool> ConnectorListIsValid;

      public static Func<Connector, bool> ConnectorIsValidI;

      public static Func<FabricationService, int> FabricationServiceToInt;

      public static Func<FabricationService, string> FabricationServiceName;

      public static Func<ValueTuple<int, int, FabricationServiceButton>, FabricationServiceButton> ButtonTupleToButton;

      public static Func<FabricationServiceButton, bool> ButtonIsValid;

      public static Func<ValueTuple<int, int, FabricationServiceButton>, FabricationServiceButton> ButtonTupleToButtonB;

      public static Func<FabricationServiceButton, bool> ButtonIsValidB;

      public static Func<ValueTuple<FabricationServiceButton, int>, bool> ButtonCountIsValid;

      public static Func<FabricationAncillaryUsage, bool> AncillaryUsageIsValid;

      public static Func<FabricationAncillaryUsage, double> AncillaryUsageToDouble;

      public static Func<ElementGeometry, IEnumerable<XYZ>> PointsFromSource;

      public static Func<XYZ, double> XyzToDoubleA;

      public static Func<XYZ, double> XyzToDoubleB;

      public static Func<XYZ, double> XyzToDoubleC;

      public static Func<XYZ, double> XyzToDoubleD;

      public static Func<XYZ, double> XyzToDoubleE;

      public static Func<XYZ, double> XyzToDoubleF;

      public static Func<UV, double> UvToDoubleA;

      public static Func<UV, double> UvToDoubleB;

      public static Func<Category, bool> CategoryIsValid;

      public static Func<Category, BuiltInCategory> CategoryToBuiltIn;

      public static Func<Category, Category> CategoryToParent;

      public static Func<Category, BuiltInCategory> CategoryToBuiltInB;

      public static Func<BuiltInCategory, ElementCategoryFilter> BuiltInToCategoryFilter;

      public static Func<string, string> StringNormalizerC;

      public static Func<Parameter, ElementId> ParameterToId;

      public static Func<FilteredElementCollector, FilteredElementCollector> CollectorTransformA;

      public static Func<FilteredElementCollector, FilteredElementCollector> CollectorTransformB;

      public static Func<IEnumerable<ElementId>, IEnumerable<ElementId>> IdsTransform;

      public static Func<SharedParameterSpec, bool> ObjectIsValidA;

      public static Func<Definition, bool> DefinitionIsValid;

      public static Func<SharedParameterSpec, bool> ObjectIsValidB;

      public static Func<SharedParameterSpec, string> ObjectName;

      public static Func<SharedParameterSpec, bool> ObjectIsValidC;

      public static Func<Category, bool> CategoryIsValidB;

      public static Func<string, bool> StringIsValid;

      public static Func<string, string> StringNormalizerD;

      public static Func<Parameter, bool> ParameterIsValid;

      public static Func<string, bool> StringIsValidB;

      public static Func<ValueTuple<string, string>, string> TupleToString;

      public static Func<ValueTuple<string, string>, string> KeySelector;

      public static Func<IGrouping<string, ValueTuple<string, string>>, ValueTuple<string, string>> GroupToTuple;

      public static Func<Element, ElementId> ElementToIdC;

      public static Func<FillPatternElement, bool> FillPatternIsValidB;

      public static Func<ViewFamilyType, bool> ViewFamilyTypeIsValid;

      public static Func<ScheduleField, bool> ScheduleFieldIsValid;

      public static Func<ScheduleField, bool> ScheduleFieldIsValidB;

      public static Func<ScheduleField, ElementId> ScheduleFieldToId;

      public static Func<ScheduleField, ScheduleField> ScheduleFieldIdentity;

      public static Func<ScheduleSheetInstance, ElementId> ScheduleInstanceToId;

      /// <summary>
      /// The single shared object whose instance methods the cached delegates bind to.
      /// </summary>
      public static readonly DelegateCache Instance = new DelegateCache();

      internal ElementCategoryFilter CreateCategoryFilter(BuiltInCategory category)
      {
        return new ElementCategoryFilter(category);
      }

      internal ElementClassFilter CreateClassFilter(Type type)
      {
        return new ElementClassFilter(type);
      }

      /// <summary>
      /// Turns the comparison into 1 or 0 and tests that flag against a stored value, so the method
      /// returns either the match or its inverse depending on that value.
      /// </summary>
      internal bool IsConnectorOfKind2(Connector connector)
      {
        return ((int)ec795a043b4b372057aa4841aef300090b0.ec7a59ad40f5a883eaa70a722c8e5266cb0(connector) == ConstantTable.ReadInt32(78352) ? 1 : 0) == ConstantTable.ReadInt32(78356);
      }

      /// <summary>
      /// Same flag-against-stored-value pattern as IsConnectorOfKind2, applied to IsInsulation's
      /// result.
      /// </summary>
      internal bool IsConnectorConnected2(Connector connector)
      {
        return (IsInsulation(SessionStore.ec7a59ad40f5a883eaa70a722c8e5266cb0(connector)) ? 1 : 0) == ConstantTable.ReadInt32(78360);
      }

      /// <summary>
      /// A second name for Instance; both refer to the same object.
      /// </summary>
      public static readonly DelegateCache Converters = Instance;

      public static Func<BuiltInCategory, ElementCategoryFilter> CategoryFilterCache;

      public static Func<Category, BuiltInCategory> CategoryToBuiltInCache;

      public static Func<IEnumerable<ElementId>, IEnumerable<ElementId>> FlattenIdsCache;

      /// <summary>
      /// An instance wrapper over the static RevitExtensions.GetBuiltInCategory, so it can be bound
      /// to Instance as a cached Func.
      /// </summary>
      internal BuiltInCategory GetBuiltInCategory(Category category) => RevitExtensions.GetBuiltInCategory(category);

      /// <summary>
      /// Returns the same sequence unchanged; nothing is flattened or copied.
      /// </summary>
      internal IEnumerable<ElementId> Flatten(IEnumerable<ElementId> ids) => ids;

      internal int SelectServiceId(FabricationService service) => service.ServiceId;

      internal string SelectServiceName(FabricationService service) => service.Name;

      internal FabricationServiceButton SelectButton(ValueTuple<int, int, FabricationServiceButton> entry) => entry.Item3;

      internal FabricationServiceButton GetButtonItem(ValueTuple<int, int, FabricationServiceButton> entry) => entry.Item3;

      /// <summary>
      /// Same null check as IsButtonVisible; both return true for any non-null button.
      /// </summary>
      internal bool IsButtonPresent(FabricationServiceButton button) => button != null;

      internal bool IsButtonVisible(FabricationServiceButton button) => button != null;

      // FindMatchingButton gives a null button when no condition matched.
      internal bool HasButtonValue(ValueTuple<FabricationServiceButton, int> match) => match.Item1 != null;

      /// <summary>
      /// Only SupportRod usages pass; every other ancillary type gives false.
      /// </summary>
      internal bool IsAncillaryTypeSupported(FabricationAncillaryUsage usage) => usage.Type == FabricationAncillaryType.SupportRod;

      internal double GetAncillaryUsageValue(FabricationAncillaryUsage usage) => usage.Length;

      internal bool IsConnectorConnected(Connector connector) => connector.IsConnected;

      // The ends of the element, which have a place of their own.
      internal bool IsConnectorOfKind(Connector connector) => connector.ConnectorType == ConnectorType.End;

      internal bool IsConnectorEligible(Connector connector) => IsWithoutOrigin(connector);

      /// <summary>
      /// Returns the same Id as GetConnectorIndex.
      /// </summary>
      internal int GetConnectorSequence(Connector connector) => connector.Id;

      internal bool IsConnectorOfSystem(Connector connector) => connector.Domain != Domain.DomainUndefined;

      /// <summary>
      /// True only for exactly two connectors; a list of one or three gives false.
      /// </summary>
      internal bool AreConnectorsPaired(IList<Connector> connectors) => connectors.Count == 2;

      // Connectors whose family says which of them is primary and which secondary.
      internal bool IsConnectorCircuit(Connector connector) => connector.GetMEPConnectorInfo() != null;

      internal int GetConnectorDirectionCode(Connector connector) => (int)connector.Direction;

      internal int GetConnectorIndex(Connector connector) => connector.Id;

      internal IEnumerable<ConduitSize> GetConduitSizes(KeyValuePair<string, ConduitSizes> entry) => entry.Value;

      /// <summary>
      /// True for any parameter that has a value assigned; the value itself, zero included, is not
      /// inspected.
      /// </summary>
      internal bool HasNonZeroValue(Parameter parameter) => parameter != null && parameter.HasValue;

      // A template keeps its parameter names between quotes.
      internal bool IsNamedString(string item) => IsBracketed(item);

      internal string GetFirstItem(ValueTuple<string, string> entry) => entry.Item1;

      /// <summary>
      /// Keeps the first tuple of each group; later tuples with the same key are dropped.
      /// </summary>
      internal ValueTuple<string, string> GetGroupFirst(IGrouping<string, ValueTuple<string, string>> group) => group.First();

      internal ElementId GetScheduleSheetId(ScheduleSheetInstance instance) => instance.Id;

      internal ElementId GetElementOwnerId(Element element) => element.Id;

      internal ElementId GetElementId(Element element) => element.Id;

      internal string GetElementName(Element element) => element.Name;

      internal string GetElementLabel(Element element) => element.Name;

      internal bool IsGraphicsStyleValid(ValueTuple<string, GraphicsStyle> style) => style.Item2 != null;

      internal string GetStyleName(ValueTuple<string, GraphicsStyle> style) => style.Item1;

      /// <summary>
      /// Reads Item2.Id, so a tuple with a null style throws NullReferenceException;
      /// IsGraphicsStyleValid tests exactly that case.
      /// </summary>
      internal ElementId GetStyleId(ValueTuple<string, GraphicsStyle> style) => style.Item2.Id;

      /// <summary>
      /// Only CurveElement instances and their subclasses pass.
      /// </summary>
      internal bool IsElementTypeMatch(Element element) => element is CurveElement;

      internal string PassThroughText(string text) => text;

      internal Family GetSymbolFamilyOf(FamilySymbol symbol) => symbol.Family;

      internal string GetGroupFamilyName(IGrouping<Family, FamilySymbol> group) => group.Key.Name;

      /// <summary>
      /// Names are sorted with the default string comparer and duplicates are kept; a group of
      /// symbols "B", "A", "A" yields ["A", "A", "B"].
      /// </summary>
      internal string[] GetSortedSymbolNames(IGrouping<Family, FamilySymbol> group) => group.Select(symbol => symbol.Name).OrderBy(name => name).ToArray();
    }
  }
}
