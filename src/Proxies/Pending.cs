// Proxy classes whose receiver types are not written yet (DocumentTask, ElementFilterRule, ElementCollection,
// FabricationPartType as an element type, SymbolCollector, PlanLayout, HolderItemType, PackageWorker, a ParameterSpec
// with a Name); each wraps one real member, its receiver first.
using System;
using Autodesk.Revit.DB;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using alleBex.Core.Revit;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.FamilyBrowser;
using alleBex.Core.Revit.FamilyBrowser.Forms;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.Forms;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.LorbenixApi;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Renumber.Forms;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.Reporting.Forms;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.SelectionFilter.Forms;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Sheets.Forms;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit.Utilities.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Macros;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.VisualBasic.CompilerServices;
using Responses = alleBex.Core.Revit.LorbenixApi.Responses;
using Binding = Autodesk.Revit.DB.Binding;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class DocumentTaskCaster
    {
        internal static DocumentTask AsDocumentTask(object value) => value as DocumentTask;
    }

    internal static class ElementCollectionCaster
    {
        internal static ElementCollection<Element> CastToElementCollection(object value) => (ElementCollection<Element>)value;
    }

    internal static class ElementFilterRuleCaster
    {
        internal static ElementFilterRule AsElementFilterRule(object value) => value as ElementFilterRule;
    }

    internal static class FabricationPartTypeCaster
    {
        internal static FabricationPartType CastToFabricationPartType(ElementType elementType) => (FabricationPartType)elementType;
    }

    internal static class Holder962
    {
        internal static Action<FamilySymbol> Call(SymbolCollector collector) => collector.SymbolLoaded;
    }

    internal static class InstanceHolder137
    {
        internal static XYZ Invoke(PlanLayout.Section section) => section.Origin;
    }

    internal static class ObjectHolderE
    {
        internal static HolderItemType StoredValueE => null;
    }

    internal static class SectionElementIdReader
    {
        internal static ElementId Invoke(PlanLayout.Section section) => section.ElementId;
    }

    internal static class SingletonHolder1316
    {
        internal static string Invoke(ParameterSpec spec) => spec.Name;
    }

    internal static class StaticInstanceHolder022
    {
        internal static FamilyEntry Call(SymbolCollector collector) => collector.Entry;
    }

    internal static partial class ValueHolder034
    {
        internal static global::alleBex.Core.Revit.Spooling.SpoolPackage Invoke(PackageWorker worker) => worker.Package;
    }

    internal static class IRecordSink
    {
        internal static double Invoke(HangerPlacementBase placement) => placement.RodDiameter;
    }

    internal static class InstanceHolder0964
    {
        internal static alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase Invoke(HangerPlacementBase placement) => placement.PlacementProfile;
    }

    internal static class InstanceHolder212
    {
        internal static Element Invoke(HangerPlacementBase placement) => placement.Hanger;
    }

    internal static class Holder0545
    {
        internal static Level Invoke(HangerPlacementBase placement) => placement.PlacementLevel;
    }

    internal static class Holder068
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase Invoke(HangerPlacementBase placement) => placement.PlacementData;
    }

    internal static class Holder1005
    {
        internal static Func<global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> Invoke() => HangerPlacementCommand.WorkerGenerator;
    }

    internal static class SingletonHolder0923
    {
        internal static void Invoke(global::alleBex.Core.Revit.Points.Forms.PointManager manager, string number) => manager.DefaultOrLastUsedNumberForPoint = number;
    }

    internal static class SingletonHolder52
    {
        internal static ConnectivityAnalyzer.DelegateCache Get() => new ConnectivityAnalyzer.DelegateCache();
    }

    internal static class StateHolder53
    {
        internal static MultiRunConfiguration Invoke(HangerPlacementBase hanger) => hanger.MultiRunConfigData;
    }

    internal static class StaticHolder0552
    {
        internal static IEnumerable<global::alleBex.Core.Revit.Points.Forms.PointManagerData> Invoke(global::alleBex.Core.Revit.Points.Forms.PointManager manager) => manager.Points;
    }

    internal static class StaticHolder095
    {
        internal static ParameterCopyCommandBase.CommandDelegateCache Call() => new ParameterCopyCommandBase.CommandDelegateCache();
    }

    internal static class Token120
    {
        internal static FamilySymbol[] Invoke(HangerPlacementBase hanger) => hanger.Symbols;
    }

    internal static class SingleRodFlag
    {
        internal static bool Invoke(HangerPlacementBase hanger) => hanger.UseMinerallacHanger;
    }

    internal static class SingletonHolder0133
    {
        internal static (int Index, XYZ Position)[] Invoke(HangerPlacementBase hanger) => hanger.RodPositions;
    }

    internal static class ValueHolder111
    {
        internal static SelectionConfigurationDataBase Apply(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
        internal static SelectionConfigurationDataBase Call(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
        internal static SelectionConfigurationDataBase Invoke(SelectionConfiguration configuration, Document document) => configuration.ForDocument(document);
    }

    internal static class DahliaCatalog
    {
        internal static Document Invoke(HangerPlacementBase placement) => placement.Document;
    }

    internal static class DefaultConfigurationProvider
    {
        internal static global::alleBex.Core.Revit.Utilities.Forms.PropertiesPanelConfigurationDialog Invoke() => new global::alleBex.Core.Revit.Utilities.Forms.PropertiesPanelConfigurationDialog();
    }

    internal static class DelegateCacheFactory
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase.PredicateCache Call() => new global::alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase.PredicateCache();
    }

    internal static class SingletonHolder0811
    {
        internal static SelectionConfiguration Call() => SelectionConfiguration.Load();
        internal static SelectionConfiguration Get() => SelectionConfiguration.Load();
        internal static SelectionConfiguration Invoke() => SelectionConfiguration.Load();
    }

    internal static class CursorEndChecker
    {
        internal static bool Invoke(ConnectivityAnalyzer analyzer) => analyzer.IsSinglePlacementMode;
    }

    internal static class Holder0023
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, SpacingSettings settings) => analyzer.SpacingConfiguration = settings;
    }

    internal static class Holder0127
    {
        internal static void Call(ConnectivityAnalyzer analyzer, Dictionary<ElementId, RunPlacement> placementData) => analyzer.PlacementDataByElement = placementData;
    }

    internal static class Holder030
    {
        internal static double Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromStart;
    }

    internal static class Holder059
    {
        internal static Connector Call(ConnectivityAnalyzer analyzer) => analyzer.InitialDirection;
    }

    internal static class Holder1015
    {
        internal static bool Call(ConnectivityAnalyzer analyzer) => analyzer.TraverseBackwards;
    }

    internal static class Holder1036
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double fromEnd) => analyzer.PlacementFromEnd = fromEnd;
    }

    internal static class Holder109
    {
        internal static double Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromEnd;
    }

    internal static class Holder1218
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double offset) => analyzer.PlacementOffset = offset;
    }

    internal static class Holder1258
    {
        internal static string Call() => ParameterCopyCommandBase.HelpLinkUrl;
    }

    internal static class Holder1302
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, OptionFlags behavior) => analyzer.PlacementBehavior = behavior;
    }

    internal static class InstanceHolder0126
    {
        internal static Document Invoke(ConnectivityAnalyzer analyzer) => analyzer.Document;

        internal static Document Call(ConnectivityAnalyzer analyzer) => analyzer.Document;
    }

    internal static class InstanceHolder0545
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, Action<PlacementContext> handler) => analyzer.PlacementHandler = handler;
    }

    internal static class InstanceHolder0718
    {
        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Get(ConnectivityAnalyzer analyzer) => analyzer.Elements;

        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Call(ConnectivityAnalyzer analyzer) => analyzer.Elements;

        internal static Dictionary<ElementId, (XYZ startPoint, XYZ endPoint)> Apply(ConnectivityAnalyzer analyzer) => analyzer.Elements;
    }

    internal static class InstanceHolder0993
    {
        internal static double Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementFromStart;
    }

    internal static class InstanceHolder1182
    {
        internal static double Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementOffset;
    }

    internal static class InstanceHolder422
    {
        internal static List<alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase> GetProfiles(alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase form) => form.ConfigProfiles;
    }

    internal static class IvoryConduit
    {
        internal static Func<Element, bool> Call(ConnectivityAnalyzer analyzer) => analyzer.TraverseFilter;
    }

    internal static class JadeLedger
    {
        internal static Dictionary<ElementId, (Connector[] refConnectors, Connector[] primaryConnectors, Connector[] secondaryConnectors)> Call(ConnectivityAnalyzer analyzer) => analyzer.ElementConnectors;
    }

    internal static class LineCacheHolder
    {
        internal static Dictionary<ElementId, LineSegment[]> Call(ConnectivityAnalyzer analyzer) => analyzer.ElementLines;
    }

    internal static class ModelTypeHandleProvider
    {
        internal static RuntimeTypeHandle GetModelTypeHandle() => typeof(RevitProfileExport.ElementParameterNames).TypeHandle;
    }

    internal static class ReportBuilder
    {
        internal static Element[] Call(ConnectivityAnalyzer analyzer) => analyzer.InitialSelection;

        internal static Element[] Apply(ConnectivityAnalyzer analyzer) => analyzer.InitialSelection;
    }

    internal static class RunRegistryHolder
    {
        internal static Dictionary<ElementId, RunPlacement> Get(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByElement;
    }

    internal static class SegmentSelectorFactory
    {
        internal static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> Invoke() => ConnectivityAnalyzer.lineCalculator;
    }

    internal static class SentinelHolder036
    {
        internal static void Call(ConnectivityAnalyzer analyzer, Dictionary<LineElements, RunPlacement> placements) => analyzer.PlacementDataByRun = placements;
    }

    internal static class SharedHolder77
    {
        internal static string GetValue() => ConfigurationButton.HelpLinkUrl;
    }

    internal static class SharedHolder81
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, Func<LineElements, LineElements, bool> predicate) => analyzer.CustomBranchingPredicate = predicate;
    }

    internal static class SingletonHolder077
    {
        internal static void Invoke(ConnectivityAnalyzer analyzer, double value) => analyzer.PlacementFromStart = value;
    }

    internal static class SingletonHolder0912
    {
        internal static Dictionary<ElementId, LineElements> Call(ConnectivityAnalyzer analyzer) => analyzer.Runs;
    }

    internal static class SingletonHolder1135
    {
        internal static Dictionary<HardwareSize, string> Invoke(alleBex.Core.Revit.HangerPlacement.Forms.HangerFamiliesConfigurationBase form) => form.HangerSizeLookup;
    }

    internal static class SingletonHolder118
    {
        internal static OptionFlags Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementBehavior;
    }

    internal static class SingletonHolder236
    {
        internal static string Invoke() => HangerPlacementCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder755
    {
        internal static bool Call(ConnectivityAnalyzer analyzer) => analyzer.IsSinglePlacementMode;
    }

    internal static class StaticHolder0453
    {
        internal static XYZ Call(ConnectivityAnalyzer analyzer) => analyzer.InitialPickPoint;
    }

    internal static class StaticHolder072
    {
        internal static SpacingSettings Apply(ConnectivityAnalyzer analyzer) => analyzer.SpacingConfiguration;
    }

    internal static class StaticHolder0912
    {
        internal static List<RunLine> Call(ConnectivityAnalyzer analyzer) => analyzer.Branches;
        internal static List<RunLine> Invoke(ConnectivityAnalyzer analyzer) => analyzer.Branches;
    }

    internal static class StaticHolder1334
    {
        internal static Func<LineElements, LineElements, bool> Apply(ConnectivityAnalyzer analyzer) => analyzer.CustomBranchingPredicate;
    }

    internal static class ValueHolder117
    {
        internal static Dictionary<LineElements, RunPlacement> Apply(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByRun;
        internal static Dictionary<LineElements, RunPlacement> Call(ConnectivityAnalyzer analyzer) => analyzer.PlacementDataByRun;
    }

    internal static class IPathStore
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.LengthBuffer;
    }

    internal static class ITextShaper
    {
        internal static TrimConnectorsCommand Call(FabricationJoiner joiner) => joiner.Command;
    }

    internal static class IconSet
    {
        internal static int Invoke(OperationTriple<alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation, int, int, int> item) => item.Item4;
    }

    internal static class InstanceEmptyHolder03
    {
        internal static Connector Invoke(ScheduleItem item) => item.CornerConnector;
    }

    internal static class InstanceHolder0014
    {
        internal static void Call(FabricationJoiner joiner, ConnectorPair[] pairs) => joiner.Pairs = pairs;
    }

    internal static class InstanceHolder0166
    {
        internal static Dictionary<ElementId, RunPlacement> Call() => new Dictionary<ElementId, RunPlacement>();
    }

    internal static class InstanceHolder0202
    {
        internal static double Invoke(RunPathFinder finder) => finder.CurrentOffset;
    }

    internal static class InstanceHolder0576
    {
        internal static XYZ Run(ViewBuilderBase builder) => builder.Location;
    }

    internal static class InstanceHolder062
    {
        internal static void Invoke(ref SleeveDimensions dimensions, SleevePlacement placement) => dimensions.Placement = placement;
    }

    internal static class InstanceHolder11116
    {
        internal static Connector Invoke(ScheduleItem item) => item.Connector1;

        internal static Connector Apply(ScheduleItem item) => item.Connector1;
    }

    internal static class InstanceHolder1137
    {
        internal static Func<SpoolCommandBase> Invoke() => SpoolSheetManager.GetDefaultSpoolGenerator;
    }

    internal static class InstanceHolder1143
    {
        internal static RunPlacement[] Invoke(RunPathFinder finder) => finder.Runs;
    }

    internal static class InstanceHolder1256
    {
        internal static void Invoke(SelectionFilterEditRepositoryItem item, Predicate<Category> filter) => item.CategoryAllowedInFilter = filter;
    }

    internal static class InstanceHolder223
    {
        internal static double Call(RunPlacement run) => run.PlacementEnd;
    }

    internal static class InstanceHolder226
    {
        internal static ElementCluster Get(PlacementContext context) => context.Placement;
    }

    internal static class InstanceHolder536
    {
        internal static XYZ Call(FabricationJoiner joiner) => joiner.BankBDirectionVector;
    }

    internal static class InstanceHolder646
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.WidthBuffer;
    }

    internal static class InstanceHolder669
    {
        internal static int Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => operation.Id;
    }

    internal static class InstanceHolder833
    {
        internal static void Call(FabricationJoiner joiner, XYZ direction) => joiner.BankADirectionVector = direction;

        internal static void Invoke(ProfileMap map, XYZ direction) => map.FirstDirection = direction;
    }

    internal static class ItemRecordArrayLength
    {
        internal static int GetItemRecordCount(RunPlacement[] runs) => runs.Length;
    }

    internal static class KeyMapper
    {
        internal static void Invoke(ScheduleItem item, ConnectorPair[] tests) => item.IntersectionTests = tests;
    }

    internal static class LineProxy
    {
        internal static ConnectivityAnalyzer Invoke(RunPathFinder finder) => finder.Traversal;
    }

    internal static class MapperAccessor
    {
        internal static FabricationJoiner Invoke(ScheduleItem item) => item.Mapper;
    }

    internal static class Marker014
    {
        internal static double Invoke(AssignLocationCommand.SpatialNode node) => node.Volume;
    }

    internal static class Marker051
    {
        internal static ScheduleItem Invoke(ConnectorPair2 pair) => pair.Owner;
    }

    internal static class Marker084
    {
        internal static double Call(RunPlacement run) => run.PlacementEnd;
    }

    internal static class ObjectHolder088
    {
        internal static OpaqueComparableType Call(ElementCluster cluster) => cluster.InsulatedAreaInformation;
    }

    internal static class ObjectHolder096
    {
        internal static void Call(FabricationJoiner joiner, XYZ direction) => joiner.BankBDirectionVector = direction;

        internal static void Invoke(ProfileMap map, XYZ direction) => map.SecondDirection = direction;
    }

    internal static class PairListReader
    {
        internal static ConnectorPair[] Invoke(ScheduleItem item) => item.IntersectionTests;
    }

    internal static class PairsReader
    {
        internal static ConnectorPair[] Call(FabricationJoiner joiner) => joiner.Pairs;
    }

    internal static class QuietMarker
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedRadius;
    }

    internal static class ReceiptPrinter
    {
        internal static Document Call(FabricationJoiner joiner) => joiner.Document;
    }

    internal static class ReefHolder
    {
        internal static PropertiesPanelConfigurationData Invoke() => new PropertiesPanelConfigurationData();
    }

    internal static class ReturnDesk
    {
        internal static void Invoke(RunPathFinder finder, double offset) => finder.CurrentOffset = offset;
    }

    internal static class RunOriginHolder
    {
        internal static XYZ Call(ElementCluster cluster) => cluster.CenterPoint;
    }

    internal static class FittingFactory
    {
        internal static XYZ Call(FabricationJoiner joiner) => joiner.BankADirectionVector;
    }

    internal static class FlagProxy
    {
        internal static bool Invoke(RunPathFinder finder) => finder.AvoidedConnector;
    }

    internal static class SingletonHolder0773
    {
        internal static alleBex.Core.Revit.Renumber.Forms.RenumberConfiguration Create() => new alleBex.Core.Revit.Renumber.Forms.RenumberConfiguration();
    }

    internal static class SingletonHolder0812
    {
        internal static void Invoke(RunPathFinder finder, bool value) => finder.First = value;
    }

    internal static class SingletonHolder0834
    {
        internal static PlacedRun[] Call(ElementCluster cluster) => cluster.Elements;
    }

    internal static class SingletonHolder093
    {
        internal static SelectionFilterOperation Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilter filter) => filter.Operation;
    }

    internal static class SingletonHolder1219
    {
        internal static InsulationSegment Invoke(ConnectorRoute route) => route.Element;
    }

    internal static class SingletonHolder142
    {
        internal static void Invoke(RunPathFinder finder, double value) => finder.FarthestPoint = value;
    }

    internal static class SingletonHolder213
    {
        internal static double Invoke(RunPathFinder finder) => finder.FarthestPoint;
    }

    internal static class SingletonHolder254
    {
        internal static Dictionary<PartKey, ValueTuple<FabricationServiceButton, int>> Call(FabricationJoiner joiner) => joiner.ElbowButtons;
    }

    internal static class SingletonHolder402
    {
        internal static ViewSheetSet[] Invoke(SheetSetPrinter printer) => printer.AvailableSets;
    }

    internal static class SingletonHolder545
    {
        internal static Dictionary<LineElements, RunPlacement> Call() => new Dictionary<LineElements, RunPlacement>();
    }

    internal static class SingletonHolder653
    {
        internal static int Invoke(OperationTriple<SelectionFilterOperation, int, int, int> triple) => triple.Item3;
    }

    internal static class SingletonHolder885
    {
        internal static bool Run(ViewBuilderBase builder) => builder.PlaceOnSheet;
    }

    internal static class SingletonHolder965
    {
        internal static ElementId Call(ViewBuilderBase builder) => builder.ViewTemplateId;
    }

    internal static class SleeveOffsetReader
    {
        internal static SleevePlacement Invoke(ref SleeveDimensions dimensions) => dimensions.Placement;
    }

    internal static class Slot023
    {
        internal static double Invoke(ViewBuilderBase builder) => builder.Height;
    }

    internal static class HedgeHolder
    {
        internal static void Invoke(RunPathFinder finder, bool avoidedConnector) => finder.AvoidedConnector = avoidedConnector;
    }

    internal static class Holder0437
    {
        internal static Element Invoke(ScheduleItem item) => item.Element;
    }

    internal static class Holder0514
    {
        internal static ViewBuilderBase[] Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.Ortho3d;
    }

    internal static class Holder0902
    {
        internal static System.IO.Stream Invoke(SheetSetPrinter printer) => printer.IconResource;
    }

    internal static class Holder1159
    {
        internal static LineElements Call(RunPlacement run) => run.Run;
    }

    internal static class Holder842
    {
        internal static bool Run(ViewBuilderBase builder) => builder.PlaceOnSheet;
    }

    internal static class HollowSentinel
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation[] Invoke(global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => operation.Children;
    }

    internal static class HoverTip
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedWidth;
    }

    internal static class SourceProxy
    {
        internal static Line Invoke(RunPathFinder finder) => finder.Line;
    }

    internal static class SpoolRenamerFactory
    {
        internal static global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager Get(Document document, global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameAlgorithm options, IEnumerable<global::alleBex.Core.Revit.Spooling.Forms.SpoolManagerDataBase> spools, IEnumerable<global::alleBex.Core.Revit.Spooling.Forms.SpoolManagerDataBase> selectedSpools) => new global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager(document, options, selectedSpools.ToArray());
    }

    internal static class StateHolder01
    {
        internal static ExportConfigurationsCommand.ExportHandlers Call() => new ExportConfigurationsCommand.ExportHandlers();
    }

    internal static class StateHolder94
    {
        internal static HashSet<RunPlacement> Invoke(RunPathFinder finder) => finder.Completed;
    }

    // Compared with StaticHolder94's value of the designer; neither side is named.
    internal static class StaticHolder0044
    {
        internal static object Invoke(global::alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation operation) => throw new NotImplementedException("StaticHolder0044: the value of a filter operation that MatchesSelectedOperation compares with the designer's; not named by the call site");
    }

    internal static class StaticHolder0472
    {
        internal static string Call(ViewBuilderBase builder) => builder.Title;
        internal static string Run(ViewBuilderBase builder) => builder.Title;
    }

    internal static class StaticHolder0583
    {
        internal static XYZ Call(ElementCluster cluster) => cluster.Direction;
        internal static XYZ Get(ElementCluster cluster) => cluster.Direction;
    }

    internal static class StaticHolder0712
    {
        internal static OpaqueComparableType Call(ElementCluster cluster) => cluster.AreaInformation;
        internal static OpaqueComparableType Get(ElementCluster cluster) => cluster.AreaInformation;
    }

    internal static class ScheduleTypeAssigner
    {
        internal static void Invoke(ViewBuilderBase builder, ViewFamilyType viewType) => builder.ViewType = viewType;
    }

    internal static class SelfHolder09
    {
        internal static double Call(RunPlacement run) => run.PlacementStart;
    }

    internal static class Sentinel100
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.HeightBuffer;
    }

    internal static class SentinelHolder01
    {
        internal static void Invoke(ScheduleItem item, Connector connector) => item.CornerConnector = connector;
    }

    internal static class SentinelHolder087
    {
        internal static HashSet<RunPlacement> Invoke(RunPathFinder finder) => finder.Current;
    }

    internal static class SettingsMigrator
    {
        internal static SpoolSheetsCommand.DelegateCache Call() => new SpoolSheetsCommand.DelegateCache();
    }

    internal static class SharedHolder23
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedDepth;
    }

    internal static class SharedHolder502
    {
        internal static ViewFamilyType Call(ViewBuilderBase builder) => builder.ViewType;
        internal static ViewFamilyType Invoke(ViewBuilderBase builder) => builder.ViewType;
    }

    internal static class SingletonHolder0103
    {
        internal static double Invoke(ViewBuilderBase builder) => builder.Width;
    }

    internal static class SingletonHolder0116
    {
        internal static Connector Apply(ScheduleItem item) => item.Connector2;
        internal static Connector Invoke(ScheduleItem item) => item.Connector2;
    }

    internal static class TableDefinitionHolder
    {
        internal static RunPlacement DefaultTableDefinition => null;
    }

    internal static class Token093
    {
        internal static Document Invoke(SheetSetPrinter printer) => printer.Document;
    }

    internal static class ValueEqualityChecker
    {
        internal static bool AreEqual(RunPlacement left, RunPlacement right) => left != right;
    }

    internal static class BankAReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.BankA;
    }

    internal static class BankAccessor
    {
        internal static Flag Invoke(ScheduleItem item) => item.Bank;
    }

    internal static class BankBReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.BankB;
    }

    internal static class BankFlagReader
    {
        internal static Flag Invoke(ScheduleItem item) => item.Bank;
    }

    internal static class BoundingBoxReader
    {
        internal static ScheduleItem[] Call(FabricationJoiner joiner) => joiner.AllElements;
    }

    internal static class ButtonEditBinder
    {
        internal static void Invoke(SelectionFilterEditRepositoryItem item, string dialogTitle) => item.DialogTitle = dialogTitle;
    }

    internal static class AmberMeadow
    {
        internal static ConnectorRoute[] Call(RunPlacement run) => run.Elements;
    }

    internal static class InstanceHolder10510
    {
        internal static AssemblySheetBuilder Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.Generator;
    }

    internal static class InstanceHolder12511
    {
        internal static AssemblySheetBuilder.AssemblyDetailSheetBuilder Invoke(AssemblySheetBuilder builder) => builder.Views;
    }

    internal static class InstanceHolder139
    {
        internal static void Invoke(AssemblySheetBuilder builder, AssemblySheetBuilder.AssemblyDetailSheetBuilder views) => builder.Views = views;
    }

    internal static class InstanceHolder41
    {
        internal static AssemblyDetailViewOrientation Call(AssemblyDetailViewCreator creator) => creator.ViewOrientation;
    }

    internal static class InstanceHolder538
    {
        internal static void Call(AssemblyViewBase view, IReadOnlyCollection<int> ids) => view.NumberTagIgnoreIds = ids;
    }

    internal static class InstanceHolder884
    {
        internal static void Invoke(SectionViewCreator creator, SectionViewCreator.SectionDirection direction) => creator.Direction = direction;
    }

    internal static class Holder0056
    {
        internal static void Call(AssemblyViewBase view, bool placeDimensions) => view.PlaceDimensions = placeDimensions;
    }

    internal static class SingletonHolder842
    {
        internal static TrimConnectorsCommand.ConnectorFilters GetValue() => new TrimConnectorsCommand.ConnectorFilters();
    }

    internal static class StaticHolder0382
    {
        internal static List<string> Run(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.PlacementErrorMessages;
    }

    internal static class StreamHolder
    {
        internal static bool Call(AssemblyScheduleViewCreator creator) => creator.AssignTemplate;
    }

    internal static class SelfHolder42
    {
        internal static void Call(AssemblyViewBase builder, bool value) => builder.PlaceNumberTags = value;
    }

    internal static class SettingsHolder
    {
        internal static IReadOnlyDictionary<string, ElementContext[]> Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.ViewPlacementInfos;
    }

    internal static class SharedValueHolder31
    {
        internal static List<AssemblyDetailViewCreator> Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.AssemblyDetails;
    }

    internal static class SingletonHolder0093
    {
        internal static bool Call(AssemblyDetailViewCreator creator) => creator.AssignTemplate;
    }

    internal static class ValueHolder135
    {
        internal static ScheduleBuilder[] Invoke(AssemblySheetBuilder.AssemblyDetailSheetBuilder builder) => builder.ScheduleViews;
    }

    internal static class YardHolder
    {
        internal static bool Run(AssemblyViewBase builder) => builder.PlaceDimensions;
    }

    internal static class InstanceHolder10113
    {
        internal static FamilySymbol Invoke(AssemblySheetBuilder builder) => builder.TitleBlockType;
    }

    internal static class OwnerFlagHolder
    {
        internal static bool Run(AssemblySheetBuilder builder) => builder.AssignTemplate;
    }

    internal static class PlateauHolder
    {
        internal static Document Invoke(AssemblySheetBuilder builder) => builder.Document;
    }

    internal static class SingletonHolder1224
    {
        internal static void Invoke(AssemblySheetBuilder builder, ElementId id) => builder.ViewSheetId = id;
    }

    internal static class Sentinel121
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, AssemblySheetBuilder generator) => task.SheetGenerator = generator;
    }

    internal static class SharedHolder1032
    {
        internal static Family Invoke(AssemblySheetBuilder builder) => builder.TitleBlockFamily;
    }

    internal static class StaticHolder0872
    {
        internal static ElementId Run(AssemblySheetBuilder builder) => builder.ViewportTypeId;
    }

    internal static class GarnetRoster
    {
        internal static void Invoke(SpoolSheetManager.PackagePreFabTask task, SheetRecord packageData) => task.PackageData = packageData;
    }

    internal static class GentleHarbor
    {
        internal static FamilySymbol Invoke(SheetCreator creator) => creator.TitleBlockType;
    }

    internal static class HazelRoster
    {
        internal static Family Invoke(SheetCreator creator) => creator.TitleBlockFamily;
    }

    internal static class Holder0046
    {
        internal static EventSource2<SpoolSheetManager.SpoolSheetTask> Invoke() => SpoolSheetManager.CreateViewSheetEvent;
    }

    internal static class Holder1024
    {
        internal static Connector Apply(ConnectorPair2 pair) => pair.Connector1;
        internal static Connector Invoke(ConnectorPair2 pair) => pair.Connector1;
    }

    internal static class Holder512
    {
        internal static EventSource2<SpoolSheetManager.PackagePreFabTask> Get() => SpoolSheetManager.CreatePreFabPackageViewSheetEvent;
    }

    internal static class Holder67
    {
        internal static InsulationSegment Call(PlacedRun run) => run.ElementInfo;
        internal static InsulationSegment Get(PlacedRun run) => run.ElementInfo;
    }

    internal static class SentinelHolder69
    {
        internal static Document Invoke(SheetCreator creator) => creator.Document;
    }

    internal static class SharedHolder1
    {
        internal static global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager Get(Document document, global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameAlgorithm options, IEnumerable<SheetRecord> packages, IEnumerable<SheetRecord> selectedPackages) => new global::alleBex.Core.Revit.Spooling.Forms.SpoolRenameManager(document, options, selectedPackages.ToArray());
    }

    internal static class SharedValueHolder62
    {
        internal static void Apply(PlacementContext context, bool finish) => context.ManuallyFinishAllPlacements = finish;
    }

    internal static class StaticHolder0403
    {
        internal static List<ConnectorPair> Invoke() => new List<ConnectorPair>();
    }

    internal static class SingletonHolder0211
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, string spoolNumber) => task.SpoolNumber = spoolNumber;
    }

    internal static class SingletonHolder0603
    {
        internal static void Invoke(SheetCreator creator, SheetViewCreator views) => creator.Views = views;
    }

    internal static class SingletonHolder0852
    {
        internal static DataTable Invoke(alleBex.Core.Revit.Reporting.TableInfo table) => table.DataTable;
    }

    internal static class SingletonHolder1218
    {
        internal static void Invoke(SheetCreator creator, bool assignTemplate) => creator.AssignTemplate = assignTemplate;
    }

    internal static class SingletonHolder204
    {
        internal static SheetViewCreator Invoke(SheetCreator creator) => creator.Views;
    }

    internal static class Slot108
    {
        internal static Line Apply(RunLine run) => run.Line;
        internal static Line Get(RunLine run) => run.Line;
        internal static Line Invoke(RunLine run) => run.Line;
    }

    internal static class Token045
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, string messageId) => task.MessageId = messageId;
    }

    internal static class Token058
    {
        internal static bool Invoke(SheetCreator creator) => creator.AssignTemplate;
    }

    internal static class CertificateStore
    {
        internal static Element GetElement(ElementThickness thickness) => thickness.Element;
        internal static FamilySymbol Invoke(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.SleeveFamilySymbol;
    }

    internal static class ColumnSorter
    {
        internal static void Apply(PlacementContext context, bool finishBranch) => context.ManuallyFinishBranch = finishBranch;
    }

    internal static class DualHolder57
    {
        internal static LineElements[] Get(RunLine line) => line.Runs;
        internal static LineElements[] Invoke(RunLine line) => line.Runs;
    }

    internal static class SharedValueHolder64
    {
        internal static PlanarFace Invoke(SleevePlacement placement) => placement.Face1;
    }

    internal static class Holder0093
    {
        internal static XYZ Invoke(SleevePlacement placement) => placement.Intersection2;
    }

    internal static class Holder1237
    {
        internal static MacroExecutionDataForm Invoke() => new MacroExecutionDataForm();
    }

    internal static class TypeDuplicator
    {
        internal static SleevePlacementDefinition Invoke(SleevePlacement placement) => placement.Definition;
    }

    internal static class SingletonHolder1037
    {
        internal static XYZ Invoke(SleevePlacement placement) => placement.Intersection1;
    }

    internal static class SleeveFaceHolder
    {
        internal static PlanarFace Invoke(SleevePlacement placement) => placement.Face2;
    }

    internal static class ClipboardAdapter
    {
        internal static void Invoke(SleevePlacement placement, global::alleBex.Core.Revit.Sleeves.BoxOutPlacementDefinition definition) => placement.BoxOutDefinition = definition;
    }

    internal static class ConnectorFinder
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class InstanceHolder084
    {
        internal static double Invoke(SleevePlacement placement) => placement.StructureThickness;
    }

    internal static class InstanceHolder326
    {
        internal static SleeveBuilder.DelegateCache Call() => new SleeveBuilder.DelegateCache();
    }

    internal static class IronRelay
    {
        internal static SleevePlacementDefinition Invoke(SleevePlacement placement) => placement.Definition;
    }

    internal static class PlacementAccessor
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class PlacementGeometryHolder
    {
        internal static PartGeometry Invoke(SleevePlacement placement) => placement.PassThrough;
    }

    internal static class PlacementInstanceSetter
    {
        internal static void Set(SleevePlacement placement, FamilyInstance instance) => placement.PlacedSleeve = instance;
    }

    internal static class Holder0082
    {
        internal static Level[] Get(SleeveBuilder builder) => builder.CurrentLevels;
    }

    internal static class SingletonHolder555
    {
        internal static System.ComponentModel.BindingList<global::alleBex.Core.Revit.LocationArea.StatusColor> Invoke(global::alleBex.Core.Revit.LocationArea.Forms.LocationConfiguration form) => form.StatusColorData;
    }

    internal static class AmberLedger
    {
        internal static string Get() => FamilyPlacementCommand.HelpLinkUrl;
    }

    internal static class CloverHub
    {
        internal static Guid Invoke() => global::alleBex.Core.Revit.Utilities.PropertiesPanelConfigurationData.RevitStorageSchemaGuidValue;
    }

    internal static class CommandHolder
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.ColorizerData>.DisplaySettings.SourceCommand = command;
    }

    internal static class CropRegionHolder
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class CustomTableLoader
    {
        internal static System.Data.DataTable Load(Document document, string tableName, out string lookupFieldNames) => ReportingApplication.GetTable(document, tableName, out lookupFieldNames);
    }

    internal static class DahliaVault
    {
        internal static string Invoke() => PropertiesPanelCommand.HelpLinkUrl;
    }

    internal static class VistaHolder
    {
        internal static string Invoke() => PowerShellScriptCommand.HelpLinkUrl;
    }

    internal static class TagPlacer
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.MacroExecutionData>.DisplaySettings.SourceCommand = command;
    }

    internal static class TestRuleGetter
    {
        internal static global::alleBex.Core.Revit.Utilities.PowerShellTestRule Invoke() => PowerShellScriptCommand.TestRule;
    }

    internal static class Token017
    {
        internal static string Invoke() => SelectionFilterCommand.HelpLinkUrl;
    }

    internal static class Token102
    {
        internal static Func<Autodesk.Revit.DB.Connector[], Autodesk.Revit.DB.Connector[], bool> GetValue() => TrimConnectorsCommand.MultiTrimExtension;
    }

    internal static class StateHolder90
    {
        internal static string Invoke() => ElementVisibilityCommand.HelpLinkUrl;
    }

    internal static class StaticHolder0034
    {
        internal static ViewSheet Invoke(SheetRecord record) => record.ViewSheet;
    }

    internal static class StaticHolder0392
    {
        internal static string Invoke() => WorksetManagerCommand.HelpLinkUrl;
    }

    internal static class StaticHolder057
    {
        internal static Func<object> Call() => SpoolManagerCommand.GetSpoolManagerForm;
    }

    internal static class StaticInstanceHolder129
    {
        internal static Stream Apply(RibbonCommandBase command) => command.IconResource;
        internal static Stream Call(RibbonCommandBase command) => command.IconResource;
        internal static Stream GetIconStream(RibbonCommandBase command) => command.IconResource;
        internal static Stream Invoke(RibbonCommandBase command) => command.IconResource;
    }

    internal static class SwiftPacket
    {
        internal static void Send(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.ParameterSyncData>.DisplaySettings.SourceCommand = command;
    }

    internal static class SingletonHolder0493
    {
        internal static string Invoke() => StartupApplication.ProductVersion;
    }

    internal static class SingletonHolder10
    {
        internal static void Invoke(SheetRecord record, string name) => record.Name = name;
    }

    internal static class SingletonHolder1086
    {
        internal static string Invoke() => PlaceSleevesCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder1174
    {
        internal static string Get() => ExportSheetsCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder552
    {
        internal static Func<ValidatedForm> Call() => ExportConfigurationsCommand.GetNewDialog;
    }

    internal static class SingletonHolder664
    {
        internal static string Get() => ConnectedElementsCommand.HelpLinkUrl;
    }

    internal static class Slot031
    {
        internal static string GetValue() => TrimConnectorsCommand.HelpLinkUrl;
    }

    internal static class SentinelHolder43
    {
        internal static SelectionFilterAction Apply(alleBex.Core.Revit.SelectionFilter.SelectionFilter filter) => filter.DefaultAction;
    }

    internal static class SharedHolder60
    {
        internal static string Call() => SpoolManagerCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder01
    {
        internal static void Invoke(RibbonCommandBase command) => global::alleBex.Core.Revit.ParameterSync.Forms.ParameterSyncConfiguration<global::alleBex.Core.Revit.ParameterSync.WorksetManagerData>.DisplaySettings.SourceCommand = command;
    }

    internal static class SingletonHolder0113
    {
        internal static string Invoke() => SupportCommand.HelpLinkUrl;
    }

    internal static class SingletonHolder0122
    {
        internal static string Invoke() => MacroExecutionCommand.HelpLinkUrl;
    }

    internal static class HelpTopicHolder
    {
        internal static string Get() => RenumberCommand.HelpLinkUrl;
    }

    internal static class HelpTopicSource
    {
        internal static string Invoke() => FlowSequenceCommand.HelpLinkUrl;
    }

    internal static class Holder0337
    {
        internal static bool Invoke() => StartupApplication._Cache_IsValidatedLicenese_AutomatedAccess;
    }

    internal static class Holder0914
    {
        internal static string Call() => ExportConfigurationsCommand.HelpLinkUrl;
    }

    internal static class Holder1002
    {
        internal static string Call() => ShowFamilyBrowserCommand.HelpLinkUrl;
    }

    internal static class Holder1028
    {
        internal static string Invoke() => ConfigurableCommandBase.HelpLinkUrl;
    }

    internal static class Holder1193
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilterAction Invoke() => global::alleBex.Core.Revit.SelectionFilter.SelectionFilterDockPane.LastUsedNonDefaultAction;
    }

    internal static class Holder1255
    {
        internal static string Invoke() => SleevesCommand.HelpLinkUrl;
    }

    internal static class HollowRelay
    {
        internal static string Invoke(SheetRecord record) => record.Name;
    }

    internal static class FilterActionRunner
    {
        internal static int Apply(global::alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter, global::alleBex.Core.Revit.SelectionFilter.SelectionFilterAction action, Action onCompleteAction) => selectionFilter.Execute(action, onCompleteAction);
    }

    internal static class FormFieldBinder
    {
        internal static void Invoke(string name, IEnumerable<string> fieldColumnNames) => global::alleBex.Core.Revit.Integration.API.RegisterFieldColumnNamesSelectionList(name, fieldColumnNames);
    }

    internal static class ElementIdValueGetter
    {
        internal static FamilyInstance Apply(LbsLocation location) => location.Instance;
    }

    internal static class ElementSource
    {
        internal static IEnumerable<ElementUpdater> Call(PaneRegistrar source) => source.Updaters;
    }

    internal static class EmptyLateBoundObject
    {
        internal static LateBoundObject Value => null;
    }

    internal static class SegmentConnectorReader
    {
        internal static Connector Invoke(InsulationSegment segment) => segment.ConnectorInRunDirection;
    }

    internal static class SentinelHolder072
    {
        internal static string Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.TitleBlockName;
    }

    internal static class SentinelHolder24
    {
        internal static bool Invoke(SleevesConfigurationData configuration, Document document) => configuration.HasLinkedModelIssues(document);
    }

    internal static class SharedHolder128
    {
        internal static SleevePlacementDefinition[] Apply(SleevesConfigurationData configuration) => configuration.PlacementDefinitions;
        internal static SleevePlacementDefinition[] Invoke(SleevesConfigurationData configuration) => configuration.PlacementDefinitions;
    }

    internal static class SharedValueHolder130
    {
        internal static XYZ Invoke(PartGeometry geometry) => geometry.End2;
    }

    internal static class SingletonHolder001
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Text;
    }

    internal static class Holder0113
    {
        internal static double Invoke(PartGeometry geometry) => geometry.InsulationWidth;
    }

    internal static class Holder0335
    {
        internal static Logger Call() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger Get() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger GetInstance() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
        internal static Logger Invoke() => global::alleBex.Core.Revit.Framework.ApplicationBase.DebugLog;
    }

    internal static class Holder0612
    {
        internal static string Apply(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.ScheduleFilterParameterName;
    }

    internal static class Holder0682
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.RodLengthOption Get(global::alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.AttachRodTo;
    }

    internal static class Holder0856
    {
        internal static string Invoke(global::alleBex.Core.Revit.Sleeves.SleevesConfigurationData data) => data.PlacementStatus;
    }

    internal static class Holder095
    {
        internal static global::alleBex.Core.Revit.Sleeves.IncrementByOption GetKind(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.IncrementWidthBy;
    }

    internal static class Holder1073
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter GetHostFilter(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.HostSelectionFilter;
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.HostSelectionFilter;
    }

    internal static class HolderOfEc8a808
    {
        internal static InsulationSegment Value => null;
    }

    internal static class HollowConduit
    {
        internal static LineSegment[] Invoke(InsulationSegment segment) => segment.Segments;
    }

    internal static class StateHolder125
    {
        internal static string Run(StringExtensions.StringTransform transform, string text) => transform(text);
    }

    internal static class StateHolder39
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.NominalHeight = value;
    }

    internal static class StateHolder46
    {
        internal static Element[] Call(ParameterCopier copier) => copier.DestinationElements;
    }

    internal static class StateHolder63
    {
        internal static Document GetDocument(UnitFieldHandler handler) => handler.Document;
    }

    internal static class StaticHolder0024
    {
        internal static IEnumerable<string> Call(ParameterCopier copier) => copier.ParameterNames;
    }

    internal static class StaticHolder0114
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.Length = value;
    }

    internal static class StaticHolder0894
    {
        internal static Func<string> Invoke(ActionEventHandler handler) => handler.GetNameFunc;
    }

    internal static class StaticHolder100
    {
        internal static void Call(ActionEventHandler handler, Func<string> getName) => handler.GetNameFunc = getName;
    }

    internal static class StaticHolder1003
    {
        internal static bool Invoke(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.AutoAssignScopeBox;
    }

    internal static class StaticHolder1102
    {
        internal static global::alleBex.Core.Revit.SelectionFilter.SelectionFilter GetElementFilter(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.RunSelectionFilter;
    }

    internal static class StaticHolder1353
    {
        internal static double GetOffset(PartGeometry geometry) => geometry.FullWidth;
        internal static double Invoke(PartGeometry geometry) => geometry.FullWidth;
    }

    // The designer's value compared with StaticHolder0044's value of each operation; neither
    // side is named.
    internal static class StaticHolder94
    {
        internal static object Get(global::alleBex.Core.Revit.SelectionFilter.Forms.SelectionFilterDesigner designer) => throw new NotImplementedException("StaticHolder94: the value of the filter designer that MatchesSelectedOperation compares; not named by the call site");
    }

    internal static class SingletonHolder0833
    {
        internal static string[] Invoke(SleevesConfigurationData configuration) => configuration.LinkedModelSources;
    }

    internal static class SingletonHolder0911
    {
        internal static alleBex.Core.Revit.Renumber.Forms.RenumberDialog Create() => new alleBex.Core.Revit.Renumber.Forms.RenumberDialog();
    }

    internal static class SingletonHolder1145
    {
        internal static Transform Call(TransformedBox box) => box.Transform;
        internal static Transform Invoke(TransformedBox box) => box.Transform;
    }

    internal static class SingletonHolder121
    {
        internal static List<SheetRecord> Call() => new List<SheetRecord>();
    }

    internal static class SingletonHolder375
    {
        internal static View3D Call(View3DFactory factory) => factory.View3D;
    }

    internal static class SingletonHolder53
    {
        internal static DocumentEventRouter Invoke() => ResourceSource.DocumentManager;
    }

    internal static class SingletonHolder83
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.Height = value;
    }

    internal static class SingletonHolder91
    {
        internal static Element GetElement(PartGeometry geometry) => geometry.Element;
        internal static Element Invoke(PartGeometry geometry) => geometry.Element;
    }

    internal static class SleevePlacementHolder
    {
        internal static SleevePlacementDefinition DefaultSleevePlacement => null;
    }

    internal static class Token016
    {
        internal static double Get(HangerPlacementConfigurationData configuration) => configuration.DistanceBelowLevel;
    }

    internal static class Token092
    {
        internal static UnitSettings GetUnit(UnitFieldHandler handler) => handler.Unit;
    }

    internal static class Token122
    {
        internal static InsulationSegment[] Get(LineElements line) => line.Elements;
        internal static InsulationSegment[] Invoke(LineElements line) => line.Elements;
    }

    internal static partial class ValueHolder034
    {
        internal static global::alleBex.Core.Revit.Spooling.SpoolPackage Invoke(SheetSpooler spooler) => spooler.Package;
    }

    internal static class ValueHolder061
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Vector;
    }

    internal static class ViewportSerializer
    {
        internal static string Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData profile) => profile.DisplayTextOnPanel1;
    }

    internal static class WorkerStatusCheck
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Spooling.SpoolPackage package) => package.OpenSheets;
    }

    internal static class ActionBinder
    {
        internal static void Call(ActionEventHandler handler, Action<Autodesk.Revit.UI.UIApplication> action) => handler.ExecuteAction = action;
    }

    internal static class AmberVault
    {
        internal static string Apply(global::alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.PlacementProfileName;
    }

    internal static class AreaReader
    {
        internal static double Invoke(PartGeometry geometry) => geometry.Length;
    }

    internal static class BasilVault
    {
        internal static ScheduleFilterType Apply(global::alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.ScheduleFilterCondition;
    }

    internal static class ClearanceReader
    {
        internal static double Read(global::alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition) => definition.IncrementWidthValue;
    }

    internal static class ConnectorHolder
    {
        internal static Autodesk.Revit.DB.Connector Connector => null;

        // The connector of the segment whose frame orients the hanger cluster; the segment has
        // more than one (SegmentConnectorReader reads ConnectorInRunDirection) and the call site
        // names none.
        internal static Autodesk.Revit.DB.Connector Get(InsulationSegment segment) => throw new NotImplementedException("ConnectorHolder.Get: which connector of the insulation segment gives the frame can't be told");
    }

    internal static class CurtainGridSplitter
    {
        internal static Element Call(ParameterCopier copier) => copier.SourceElement;
    }

    internal static class DualHolder123
    {
        internal static bool Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData data) => data.IsEnabledOnPanel1;
    }

    internal static class DuskyEmber
    {
        internal static int Invoke(global::alleBex.Core.Revit.Utilities.PropertiesPanelProfileData data) => data.OrderOnPanel1;
    }

    // The size of the part that the number after the product entry's first number is measured
    // against; ComputeOffset, its only caller, is itself never called and names none.
    internal static class InsetReader
    {
        internal static double GetOffset(PartGeometry geometry) => throw new NotImplementedException("InsetReader: which size of the part the trailing size is measured against can't be told");
    }

    internal static class InstanceHolder046
    {
        internal static Document Call(View3DFactory factory) => factory.Document;
    }

    internal static class InstanceHolder1002
    {
        internal static StringExtensions.CharMapper Invoke() => new StringExtensions.CharMapper();
    }

    internal static class InstanceHolder1205
    {
        internal static bool Run(StringExtensions.CharPredicate predicate, char character) => predicate(character);
    }

    internal static class InstanceHolder1224
    {
        internal static double Invoke(PartGeometry geometry) => geometry.FullWidth;
    }

    internal static class InstanceHolder158
    {
        internal static XYZ Invoke(TransformedBox box) => box.Min;

        internal static XYZ Call(TransformedBox box) => box.Min;
    }

    internal static class InstanceHolder35
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.NominalWidth = value;
    }

    internal static class InstanceHolder356
    {
        internal static XYZ Invoke(TransformedBox box) => box.Max;

        internal static XYZ Call(TransformedBox box) => box.Max;
    }

    internal static class InstanceHolder446
    {
        internal static Action<Autodesk.Revit.UI.UIApplication> Invoke(ActionEventHandler handler) => handler.ExecuteAction;
    }

    internal static class InstanceHolder547
    {
        internal static ParameterCopier.DelegateCache Call() => new ParameterCopier.DelegateCache();
    }

    internal static class InstanceHolder852
    {
        internal static Action<ParameterCopier> Call(ParameterCopier copier) => copier.OnCopyComplete;
    }

    internal static class InstanceHolder935
    {
        internal static XYZ Invoke(PartGeometry geometry) => geometry.End1;
    }

    internal static class InstanceHolder986
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.InsulationWidth = value;
    }

    internal static class JollyAnchor
    {
        internal static ElementId Call(View3DFactory factory) => factory.View3DTypeId;
    }

    internal static class KeyAccessor
    {
        internal static string Invoke(StringExtensions.AesCipher cipher) => cipher.Key;
    }

    internal static class Marker055
    {
        internal static Curve Invoke(PartGeometry geometry) => geometry.Curve;
    }

    internal static class ObjectHolder118
    {
        internal static void Invoke(PartGeometry geometry, double value) => geometry.FullWidth = value;
    }

    internal static class StarkTicket
    {
        internal static Queue<QueuedEvent> Invoke() => EventDispatcher2.EventList;
    }

    internal static class SingletonHolder184
    {
        internal static void Invoke(Queue<QueuedEvent> queue) => EventDispatcher2.EventList = queue;
    }

    internal static class SelfHolder40
    {
        internal static void Invoke(ExternalEvent externalEvent) => EventDispatcher2.RevitExternalEvent = externalEvent;
    }

    internal static class Holder0063
    {
        internal static QueuedEvent Invoke() => EventDispatcher2.CurrentEvent;
    }

    internal static class ConfigWriter
    {
        internal static void Invoke(QueuedEvent queuedEvent) => EventDispatcher2.CurrentEvent = queuedEvent;
    }

    internal static class Sentinel065
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationName;
    }

    internal static class SingletonHolder076
    {
        internal static PaneRegistrar Call() => PaneRegistrar.Instance;
        internal static PaneRegistrar Get() => PaneRegistrar.Instance;
        internal static PaneRegistrar GetInstance() => PaneRegistrar.Instance;
        internal static PaneRegistrar Instance => PaneRegistrar.Instance;
        internal static PaneRegistrar Invoke() => PaneRegistrar.Instance;
    }

    internal static class SingletonHolder096
    {
        internal static string Get(HangerFamiliesConfigurationDataBase data) => data.ClashHighlightColor;
    }

    // The source's value that decides, through Holder0183, whether a request opens its own
    // transaction group; PaneRegistrar holds several and the call site names none.
    internal static class StateHolder56
    {
        internal static object Call(PaneRegistrar source) => throw new NotImplementedException("StateHolder56: which value of the request source Holder0183 tests can't be told");
    }

    internal static class StaticHolder0803
    {
        internal static PaneRegistrar Call(QueuedEvent queuedEvent) => queuedEvent.Source;
    }

    internal static class StaticHolder84
    {
        internal static Func<string> Call(PaneRegistrar source) => source.GroupName;
    }

    internal static class Token104
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationIdentifier;
    }

    internal static class ErrorMessageReader
    {
        internal static string Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Error error) => error.title;
    }

    // Real member not shown by the call sites.
    internal static class FamiliesConfigurationLoader
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationDataBase Apply<T>(T configuration, Document document) => throw new NotImplementedException(nameof(FamiliesConfigurationLoader));
    }

    internal static class Holder0015
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullParentLocationName = value;
    }

    internal static class Holder0105
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullParentLocationId = value;
    }

    internal static class Holder0364
    {
        internal static global::alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatchElement[] Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatch batch) => batch.Elements;
    }

    internal static class Holder0732
    {
        internal static global::alleBex.Core.Revit.UI.Forms.GridStateDialog Create(DevExpress.XtraGrid.Views.Grid.GridView view, string viewId, GridState originalGridState, GridState currentGridState) => new global::alleBex.Core.Revit.UI.Forms.GridStateDialog(view, viewId, originalGridState, currentGridState);
    }

    internal static class Holder084
    {
        internal static void Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullLocationName = value;
    }

    internal static class Holder1216
    {
        internal static Dictionary<string, List<string>> Invoke(global::alleBex.Core.Revit.LorbenixApi.Responses.Error error) => error.errors;
    }

    internal static class AshHolder
    {
        internal static global::alleBex.Core.Revit.Utilities.PowerShellTestRule Invoke() => new global::alleBex.Core.Revit.Utilities.PowerShellTestRule();
    }

    internal static class DataProfileFieldBindingListHolder
    {
        internal static System.ComponentModel.BindingList<global::alleBex.Core.Revit.Integration.DataProfileFieldDefinition> DataProfileFieldBindingList { get; } = new System.ComponentModel.BindingList<global::alleBex.Core.Revit.Integration.DataProfileFieldDefinition>();
    }

    internal static class InstanceHolder0676
    {
        internal static void Call(SpoolSheetManager.SpoolSheetTask task, ElementId id) => task.SpoolAssemblyId = id;
    }

    internal static class CalendarGrid
    {
        internal static string Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastCreatedSpoolViewSheetSetName;
    }

    internal static class CallSiteFactory
    {
        internal static System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, global::alleBex.Core.Revit.GlobalUserSettingsDataBase>> Call(System.Runtime.CompilerServices.CallSiteBinder binder) => System.Runtime.CompilerServices.CallSite<Func<System.Runtime.CompilerServices.CallSite, object, global::alleBex.Core.Revit.GlobalUserSettingsDataBase>>.Create(binder);
    }

    internal static class Holder0685
    {
        internal static global::alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog CreateDialog() => new global::alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog();
    }

    internal static class Holder0722
    {
        internal static bool Check(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.ShowInternalTools;
        internal static bool Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.ShowInternalTools;
    }

    internal static class Holder0823
    {
        internal static string Invoke(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastCreatedPreFabPackageViewSheetSetName;
    }

    internal static class Holder1077
    {
        internal static void Execute(global::alleBex.Core.Revit.GlobalUserSettingsDataBase settings, global::alleBex.Core.Revit.ProductInfo.NotificationInfo info) => settings.NotificationSettings = info;
    }

    internal static class ActionHolder
    {
        internal static Action<DocumentChangeArgs, Exception> Handler => null;
    }

    internal static class Token126
    {
        internal static string Get() => ResourceSource.RevitVersion;
    }

    internal static class StaticHolder1002
    {
        internal static string Invoke() => ResourceSource.ProductName;
    }

    internal static class SharedHolder68
    {
        internal static string Invoke() => ResourceSource.ExtensionName;
    }

    internal static class SentinelHolder39
    {
        internal static global::alleBex.Core.Revit.ProductInfo.Forms.AboutDialog Invoke() => new global::alleBex.Core.Revit.ProductInfo.Forms.AboutDialog();
    }

    internal static class SharedHolder402
    {
        internal static AlignmentAndSpacingPreferences Invoke(GlobalUserSettingsDataBase settings) => settings.AlignmentPreferences;
    }

    internal static class SharedValueHolder66
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string name) => settings.LastCreatedPreFabPackageViewSheetSetName = name;
    }

    internal static class SingletonHolder0244
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string name) => settings.LastCreatedSpoolViewSheetSetName = name;
    }

    internal static class SingletonHolder1106
    {
        internal static FamilyBrowserRememberedData Call(GlobalUserSettingsDataBase settings) => settings.FamilyBrowserRememberedData;
    }

    internal static class SingletonHolder293
    {
        internal static double Apply(GlobalUserSettingsDataBase settings) => settings.LastUsedReconnectTolerance;
    }

    internal static class SingletonHolder504
    {
        internal static GridState Create() => new GridState();
    }

    internal static class SingletonHolder58
    {
        internal static SelectionFilterRememberedData Apply(GlobalUserSettingsDataBase settings) => settings.SelectionFilterRememberedData;
    }

    internal static class SpanCalculator
    {
        internal static DocumentTaskBase Call(QueuedEvent queuedEvent) => queuedEvent.Task;
    }

    internal static class StaticHolder0314
    {
        internal static GridStateStore Call() => GridStateStore.Current;
        internal static GridStateStore Create() => GridStateStore.Current;
    }

    internal static class StaticHolder1293
    {
        internal static GlobalUserSettingsDataBase Call() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase Get() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase GetValue() => ApplicationBase.UserSettingsDataCore;
        internal static GlobalUserSettingsDataBase Invoke() => ApplicationBase.UserSettingsDataCore;
    }

    internal static class StaticHolder58
    {
        internal static string Apply(SelectionFilterRememberedData data) => data.ResetViewHotKey;
    }

    internal static class FamilyEqualityComparer
    {
        internal static ElementIdComparer<Family> Create() => ElementIdComparer<Family>.Instance;
    }

    internal static class GridStateHolder
    {
        internal static GridState State => null;
    }

    internal static class GridStateKeySetter
    {
        internal static void Invoke(GridState state, string name) => state.Name = name;
    }

    internal static class Holder0884
    {
        internal static GeometryInstance GetInstance(ElementGeometry geometry) => geometry.GeometryInstance;
    }

    internal static class Holder57
    {
        internal static void Invoke(ValidatedForm form, string data) => form.SerializedConfigurationDataCurrentlySavedInRevit = data;
    }

    internal static class ElementQueryFactory
    {
        internal static Element[] Select(Element element, Func<Autodesk.Revit.DB.Connector, bool> connectorFilter) => RevitExtensions.GetConnectedElements(element, connectorFilter);
    }

    internal static class GlobalUserSettingsDataBaseTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(global::alleBex.Core.Revit.GlobalUserSettingsDataBase).TypeHandle;
    }

    internal static class HardwareSizeConverter
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.HardwareSize Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.HangerHardwareSize;
    }

    internal static class Holder003
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.RodCenterOption GetRodCenterOption(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CenterRodMode;
    }

    internal static class Holder108
    {
        internal static double Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CollisionAdjustmentMovementMaximum;
    }

    internal static class Holder1333
    {
        internal static double Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.RodGapDistance;
    }

    internal static class Holder30
    {
        internal static global::alleBex.Core.Revit.HangerPlacement.StrutTierData Call(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier3;
    }

    internal static class CollisionAdjustmentConverter
    {
        internal static bool Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.CollisionAdjustmentEnabled;
    }

    internal static class BeamOffsetConverter
    {
        internal static double Get(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.BeamOffsetDistance;
        internal static double Invoke(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.BeamOffsetDistance;
    }

    internal static class ExportSettingsHolder
    {
        internal static global::alleBex.Core.Revit.Spooling.SpoolingRememberedData Settings => null;
    }

    internal sealed partial class ContextHolder015
    {
        internal static bool Invoke(RunPathFinder finder) => finder.First;
    }

    internal static class InstanceHolder0174
    {
        internal static void Execute(List<LateBoundObject> list) => list.Clear();
    }

    internal static class InstanceHolder052
    {
        internal static ConnectorPair[] Apply(List<ConnectorPair> list) => list.ToArray();
    }

    internal static class InstanceHolder0716
    {
        internal static LateBoundObject Execute(List<LateBoundObject> list, Predicate<LateBoundObject> match) => list.Find(match);
    }

    internal static class InstanceHolder1334
    {
        internal static alleBex.Core.Revit.Reporting.TableInfo Invoke() => new alleBex.Core.Revit.Reporting.TableInfo();
    }

    internal static class InstanceHolder142
    {
        internal static int Execute(List<LateBoundObject> list) => list.Count;
    }

    internal static class InstanceHolder359
    {
        internal static Line Invoke(ConnectorPair2 pair) => pair.Line;
    }

    internal static class InstanceHolder679
    {
        internal static string Invoke(alleBex.Core.Revit.Reporting.TableInfo table) => table.Description;
    }

    internal static class InstanceHolder912
    {
        internal static RunLine Get(PlacementContext context) => context.Branch;

        internal static RunLine Apply(PlacementContext context) => context.Branch;
    }

    internal static class PairSecondReader
    {
        internal static ConnectorPair2 Invoke(ConnectorPair pair) => pair.Second;
    }

    internal static class ProfileMapHolder
    {
        internal static ProfileMap Profiles => null;
    }

    internal static class RowEntryArrayFactory
    {
        internal static ConnectorPair[] CreateArray(int length) => new ConnectorPair[length];
    }

    internal static class RecordSizeSetter
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class QuillHalyard
    {
        internal static void Invoke(SheetRecord record, string titleBlock) => record.TitleBlock = titleBlock;
    }

    internal static class PackageTagger
    {
        internal static void Invoke(SheetRecord record, string titleBlockType) => record.TitleBlockType = titleBlockType;
    }

    internal static class PropertiesPanelProfileDataTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(PropertiesPanelProfileData).TypeHandle;
    }

    internal static class ProviderTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(LoginCommand).TypeHandle;
    }

    internal static class ObjectHolder032
    {
        internal static Autodesk.Revit.UI.ExternalEvent Invoke() => EventDispatcher2.RevitExternalEvent;
    }

    internal static class OpaqueTypeHandleC
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(UserSettingsCommand).TypeHandle;
    }

    internal static class Marker109
    {
        internal static string Invoke() => LoginCommand.HelpLinkUrl;
    }

    internal static class KnownTypeHandleTwo
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ProjectParametersCommand).TypeHandle;
    }

    internal static class JollyConduit
    {
        internal static void Invoke(alleBex.Core.Revit.Utilities.PowerShellTestRule rule) => PowerShellScriptCommand.TestRule = rule;
    }

    internal static class IdeasHelpHolder
    {
        internal static string Invoke() => IdeasCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder0092
    {
        internal static string Invoke() => ColorizerCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder012
    {
        internal static HashSet<BuiltInCategory> GetCategories() => RevitExtensions.CenterLineCategories;
    }

    internal static class InstanceHolder0165
    {
        internal static string Invoke() => SketchPlaneSelectionCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder0212
    {
        internal static Element[] Invoke(SheetRecord record) => record.Elements;
    }

    internal static class InstanceHolder0444
    {
        internal static double GetTolerance() => RevitExtensions.HorizontalSlopeTolerance;
    }

    internal static class InstanceHolder049
    {
        internal static string Call() => ResourceSource.ExtensionVersion;

        internal static string Get() => ResourceSource.ExtensionVersion;

        internal static string Invoke() => ResourceSource.ExtensionVersion;
    }

    internal static class InstanceHolder0817
    {
        internal static Autodesk.Revit.UI.UIControlledApplication GetApplication() => ResourceSource.RevitUIControlledApplication;
    }

    internal static class InstanceHolder0919
    {
        internal static Autodesk.Revit.UI.UIApplication Invoke() => ResourceSource.RevitUIApplication;
    }

    internal static class InstanceHolder1056
    {
        internal static ICommandItem Invoke() => new alleBex.Core.Revit.Reporting.Forms.TablesConfigurationDialog();
    }

    internal static class InstanceHolder11811
    {
        internal static string Get() => AllebexRibbonCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder12212
    {
        internal static string Invoke() => HelpCommand2.HelpUrl;
    }

    internal static class InstanceHolder12313
    {
        internal static AssemblyInstance[] Invoke(SheetRecord record) => record.Spools;
    }

    internal static class InstanceHolder176
    {
        internal static string Invoke() => IdeasCommand.IdeasPageUrl;
    }

    internal static class InstanceHolder378
    {
        internal static void Invoke(PaneRegistrar registrar) => EventDispatcher2.GlobalEvent = registrar;
    }

    internal static class InstanceHolder398
    {
        internal static bool Get() => SleeveBuilder.ShowPlaceAlignmentLockOption;
    }

    internal static class InstanceHolder563
    {
        internal static string Call() => SpoolSheetsCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder626
    {
        internal static string Invoke() => AboutCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder653
    {
        internal static FamilyEntry[] Invoke() => alleBex.Core.Revit.FamilyBrowser.FamilyBrowserControl.ContentItems;
    }

    internal static class InstanceHolder686
    {
        internal static string Invoke() => AssignLocationCommand.HelpLinkUrl;
    }

    internal static class InstanceHolder934
    {
        internal static char[] Invoke() => StringExtensions.Alphabet2;
    }

    internal static class IMenuProvider
    {
        internal static void Call(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => alleBex.Core.Revit.Framework.ApplicationBase.UserSettingsDataCore = settings;
    }

    internal static class ImageCropper
    {
        internal static string Invoke(alleBex.Core.Revit.Spooling.SpoolPackage package) => package.TitleBlockType;
    }

    internal static class InstanceHolder0063
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.FullLocationId;
    }

    internal static class InstanceHolder018
    {
        internal static double Invoke(alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.LocationInceptionFillRatio;
    }

    internal static class InstanceHolder0521
    {
        internal static Document Call(DocumentTaskBase task) => task.TaskDocument;
    }

    internal static class InstanceHolder0624
    {
        internal static string Call(DocumentTaskBase task) => task.TaskName;
    }

    internal static class InstanceHolder0634
    {
        internal static void Invoke(GridState state, string name) => state.Name = name;
    }

    internal static class InstanceHolder0935
    {
        internal static string Apply(alleBex.Core.Revit.LocationArea.LocationConfigurationData configuration) => configuration.LocationParameterValueToAppend;
    }

    internal static class InstanceHolder1144
    {
        internal static bool Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.IsValidatedLicenese_AutomatedAccess;
    }

    internal static class InstanceHolder1277
    {
        internal static alleBex.Core.Revit.ProductInfo.NotificationInfo Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.NotificationSettings;
    }

    internal static class InstanceHolder1287
    {
        internal static ManualSleevesDialog Invoke(Document document, SleevesConfigurationData configuration, SleevesSettings settings, Dictionary<string, string[]> familySymbols, SleevePlacementDefinition[] definitions) => new ManualSleevesDialog(document, configuration, settings, familySymbols, definitions);
    }

    internal static class InstanceHolder12910
    {
        internal static Element Invoke(InsulationSegment segment) => segment.Element;

        internal static Element Call(InsulationSegment segment) => segment.Element;

        internal static Element Get(InsulationSegment segment) => segment.Element;
    }

    internal static class InstanceHolder1328
    {
        internal static string Call(alleBex.Core.Revit.LorbenixApi.Responses.Project project) => project.Name;
    }

    internal static class InstanceHolder40
    {
        internal static void Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings, bool value) => settings.IsValidatedLicenese_AutomatedAccess = value;
    }

    internal static class InstanceHolder494
    {
        internal static alleBex.Core.Revit.MultiRun.MultiRunActionModes Apply(alleBex.Core.Revit.HangerPlacement.HangerPlacementConfigurationData configuration) => configuration.PlacementMode;
    }

    internal static class InstanceHolder573
    {
        internal static SuppressedDialogsRememberedData Invoke(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.SuppressedDialogsRememberedData;
    }

    internal static class InstanceHolder603
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Notification> Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Notifications page) => page.data;
    }

    internal static class IvyIndex
    {
        internal static void Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location, string identifier) => location.locationIdentifier = identifier;
    }

    internal static class LocationNumberPathWriter
    {
        internal static void Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location, string value) => location.FullLocationId = value;
    }

    internal static class LocationPathReader
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.FullLocationName;
    }

    internal static class Marker029
    {
        internal static int Execute(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.StartupCount;
    }

    internal static class ModelPurger
    {
        internal static double Call(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastUsedRotationAngle;

        internal static double Invoke(alleBex.Core.Revit.GlobalUserSettingsDataBase settings) => settings.LastUsedRotationAngle;
    }

    internal static class NotificationStateReader
    {
        internal static bool Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Notification notification) => notification.IsHighPriority;
    }

    internal static class NotifyHub
    {
        internal static string Call(alleBex.Core.Revit.LorbenixApi.Responses.MaterialsBatchStart start) => start.externalSourceImportId;
    }

    internal static class ObjectHolder089
    {
        internal static string Get(SleevePlacementDefinition definition) => definition.RuleName;
    }

    internal static class PlacementNameReader
    {
        internal static string Invoke(BoxOutPlacementDefinition definition) => definition.RuleName;
    }

    internal static class RampartSextant
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Location> Call() => new List<alleBex.Core.Revit.LorbenixApi.Responses.Location>();
    }

    internal static class SleevesConfigurationSchema
    {
        internal static global::alleBex.Core.Revit.Sleeves.Forms.SleevesConfigurationDialog Create() => new global::alleBex.Core.Revit.Sleeves.Forms.SleevesConfigurationDialog();
    }

    internal static class WainscotPanel
    {
        internal static Line Invoke(LineElements line) => line.Line;
    }

    internal sealed partial class ContextHolder020
    {
        internal static ConnectorPair2 Invoke(ConnectorPair pair) => pair.First;

        internal static ConnectorPair2 Apply(ConnectorPair pair) => pair.First;
    }

    internal static class InstanceHolder0234
    {
        internal static Queue<QueuedEvent> Invoke() => new Queue<QueuedEvent>();
    }

    internal static class InstanceHolder040
    {
        internal static LineElements[] Invoke(List<LineElements> list) => list.ToArray();
    }

    internal static class InstanceHolder0912
    {
        internal static string Call(QueuedEvent queued) => queued.Name;

        internal static string Invoke(QueuedEvent queued) => queued.Name;
    }

    internal static class InstanceHolder11513
    {
        internal static void Call(Queue<QueuedEvent> queue, QueuedEvent item) => queue.Enqueue(item);
    }

    internal static class RequestValidator
    {
        internal static bool Call(QueuedEvent queuedEvent) => queuedEvent.IsValid;
    }

    internal static class SentinelHolder112
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.Error Call() => new alleBex.Core.Revit.LorbenixApi.Responses.Error();
    }

    internal static class Slot035
    {
        internal static bool Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.hasChildren;
    }

    internal static class SpriteSheet
    {
        internal static string Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Location location) => location.locationId;
    }

    internal static class StaticHolder0224
    {
        internal static List<alleBex.Core.Revit.LorbenixApi.Responses.Project> Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Projects page) => page.data;
    }

    internal static class StaticHolder0942
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.WorkPhase[] Invoke(alleBex.Core.Revit.LorbenixApi.Responses.WorkPhases page) => page.data;
    }

    internal static class TableRow
    {
        internal static alleBex.Core.Revit.LorbenixApi.Responses.Location[] Invoke(alleBex.Core.Revit.LorbenixApi.Responses.Locations page) => page.data;
    }

    internal static class StaticHolder0353
    {
        internal static Action Call(QueuedEvent queuedEvent) => queuedEvent.Action;
    }

    internal static class SelectionHolder
    {
        internal static QueuedEvent DefaultSelection => null;
    }

    internal static class Sentinel107
    {
        internal static Document Execute(DocumentChangeArgs args) => args.Document;
    }

    internal static class SingletonHolder1044
    {
        internal static IReadOnlyDictionary<AssemblyDetailViewOrientation, string> Invoke() => RevitExtensions.AssemblyDetailViewOrientationLookup;
    }

    internal static class SingletonHolder455
    {
        internal static GeometryElement GetGeometry(ElementGeometry geometry) => geometry.Geometry;
    }

    internal static class ScheduleTableReader
    {
        internal static System.Data.DataTable GetTable(Document document, string name, out string metadata) => global::alleBex.Core.Revit.Reporting.API.GetTable(document, name, out metadata);
    }

    internal static class SharedValueHolder111
    {
        internal static string Invoke(ValidatedForm form) => form.SerializedConfigurationDataCurrentlySavedInRevit;
    }

    internal static class SharedValueHolder37
    {
        internal static void SetDirty(ValidatedForm form, bool changesWereMade) => form.ChangesWereMade = changesWereMade;
    }

    internal static class InstanceHolder1192
    {
        internal static Stream Invoke() => alleBex.Core.Revit.Framework.ApplicationBase.ProductIcon;
    }

    internal static class SentinelHolder018
    {
        internal static ValidatedForm Invoke(Func<ValidatedForm> factory) => factory();
    }

    internal static class TagStyleCaster
    {
        internal static ValidatedForm CastToTagStyle(object value) => (ValidatedForm)value;
    }

    internal static class ThirdPartyAsCaster
    {
        internal static ValidatedForm AsThirdParty(object value) => value as ValidatedForm;
    }

    internal static class SharedHolder29
    {
        internal static double Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutWidthRounding;
    }

    internal static class SharedHolder63
    {
        internal static bool Call(HangerFamiliesConfigurationProfileBase profile) => profile.AutoDetectHangerType;
    }

    internal static class SharedValueHolder89
    {
        internal static double Apply(HangerFamiliesConfigurationProfileBase profile) => profile.Spacing;
        internal static double Call(HangerFamiliesConfigurationProfileBase profile) => profile.Spacing;
    }

    internal static class StaticHolder1075
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier2;
    }

    internal static class StaticHolder1093
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier4;
    }

    internal static class StaticInstanceHolder079
    {
        internal static TrapezeHangerStrutSize Call(StrutTierData tier) => tier.StrutSize;
    }

    internal static class StaticInstanceHolder109
    {
        internal static bool Call(HangerFamiliesConfigurationProfileBase profile) => profile.AlignHangerToBottomOfInsulation;
    }

    internal static class SubtitleParser
    {
        internal static StrutType Call(StrutTierData tier) => tier.StrutType;
    }

    internal static class Tier1Selector
    {
        internal static StrutTierData Call(HangerFamiliesConfigurationProfileBase profile) => profile.StrutTier1;
    }

    internal static class SingletonHolder324
    {
        internal static double Apply(HangerFamiliesConfigurationProfileBase profile) => profile.EndDistance;
    }

    // The first of the two hanger profile extents whose smaller one widens the obstruction
    // search; the call site names only the other one (BeamOffsetDistance).
    internal static class SingletonHolder334
    {
        internal static double Invoke(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => throw new NotImplementedException("SingletonHolder334: which distance of the hanger profile is paired with BeamOffsetDistance can't be told");
    }

    internal static class SingletonHolder632
    {
        internal static string Call(HangerFamiliesConfigurationProfileBase profile) => profile.HangerFamilySymbolId;
    }

    internal static class Slot126
    {
        internal static ContentToBearer Call(StrutTierData tier) => tier.ContentPosition;
    }

    internal static class ProfileNameAccessor
    {
        internal static string Invoke(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;

        internal static string Apply(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;

        internal static string GetName(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.Name;
    }

    internal static class ProfileNameWriter
    {
        internal static void SetName(global::alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile, string name) => profile.Name = name;
    }

    internal static class InstanceHolder67
    {
        internal static bool Get(alleBex.Core.Revit.HangerPlacement.HangerFamiliesConfigurationProfileBase profile) => profile.UseBeamClampForBeamOffset;
    }

    internal static class KnownTypeHandleThree
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FallbackCommandAvailability).TypeHandle;
    }

    internal static class OpaqueTypeHandleB
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(CommandAvailability).TypeHandle;
    }
}
