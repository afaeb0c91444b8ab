using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        private readonly Autodesk.Revit.DB.Document document;
        private readonly List<RunLine> branches;
        private Element[] initialSelection;
        private Autodesk.Revit.DB.Connector initialDirection;
        private XYZ initialPickPoint;
        private Autodesk.Revit.DB.Line initialPickLine;
        private readonly Dictionary<Autodesk.Revit.DB.ElementId, (XYZ startPoint, XYZ endPoint)> elements;
        private readonly Dictionary<Autodesk.Revit.DB.ElementId, LineSegment[]> elementLines;
        private readonly Dictionary<Autodesk.Revit.DB.ElementId, (Autodesk.Revit.DB.Connector[] refConnectors, Autodesk.Revit.DB.Connector[] primaryConnectors, Autodesk.Revit.DB.Connector[] secondaryConnectors)> elementConnectors;
        private readonly Dictionary<Autodesk.Revit.DB.ElementId, LineElements> runs;
        private Dictionary<Autodesk.Revit.DB.ElementId, RunPlacement> placementDataByElement;
        private Dictionary<LineElements, RunPlacement> placementDataByRun;
        private Func<LineElements, LineElements, bool> customBranchingPredicate;
        private OptionFlags placementBehavior;
        private Action<PlacementContext> placementHandler;
        private double placementFromStart;
        private double placementFromEnd;
        private SpacingSettings spacingConfiguration;
        private PlacementFailure failureReason;
        private readonly bool traverseBackwards;
        private Func<Element, bool> traverseFilter;
        private double placementOffset;
        private double previousPlacementOffset;
        private double currentPlacementOffset;
        private bool isSinglePlacementMode;
        private bool includePartialElements;
        private bool includeInsulation;
        internal static Func<Element, IEnumerable<Autodesk.Revit.DB.Connector>, IEnumerable<(Autodesk.Revit.DB.Connector, double)>> lineCalculator;

        public ConnectivityAnalyzer(Autodesk.Revit.DB.Document document, bool traverseBackwards = false)
        {
            // Partial elements are included by default; SetAllowPartialFit is the only method here
            // that turns this off.
            includePartialElements = true;
            this.document = document;
            branches = new List<RunLine>();
            runs = new Dictionary<Autodesk.Revit.DB.ElementId, LineElements>();
            elements = new Dictionary<Autodesk.Revit.DB.ElementId, (XYZ startPoint, XYZ endPoint)>();
            elementLines = new Dictionary<Autodesk.Revit.DB.ElementId, LineSegment[]>();
            elementConnectors = new Dictionary<Autodesk.Revit.DB.ElementId, (Autodesk.Revit.DB.Connector[] refConnectors, Autodesk.Revit.DB.Connector[] primaryConnectors, Autodesk.Revit.DB.Connector[] secondaryConnectors)>();
            this.traverseBackwards = traverseBackwards;
            // The default filter is set here, so traversal has a filter even when the caller never
            // assigns one.
            TraverseFilter = DelegateCache.Instance.AcceptsElement;
            // Placement is measured from the start unless the caller sets PlacementBehavior to
            // another value after construction.
            PlacementBehavior = OptionFlags.FromStart;
        }

        /// <summary>
        /// Expression-bodied, so the value is recomputed through InternalSetup on every read rather
        /// than stored.
        /// </summary>
        public static double StandardClearance => InternalSetup.CalculateElevationSettingInFeet(6, 3);
        public Autodesk.Revit.DB.Document Document => document;
        internal List<RunLine> Branches => branches;
        internal Element[] InitialSelection { get => initialSelection; set => initialSelection = value; }
        internal Autodesk.Revit.DB.Connector InitialDirection { get => initialDirection; set => initialDirection = value; }
        public XYZ InitialPickPoint { get => initialPickPoint; private set => initialPickPoint = value; }
        public Autodesk.Revit.DB.Line InitialPickLine { get => initialPickLine; private set => initialPickLine = value; }
        internal Dictionary<Autodesk.Revit.DB.ElementId, (XYZ startPoint, XYZ endPoint)> Elements => elements;
        internal Dictionary<Autodesk.Revit.DB.ElementId, LineSegment[]> ElementLines => elementLines;
        internal Dictionary<Autodesk.Revit.DB.ElementId, (Autodesk.Revit.DB.Connector[] refConnectors, Autodesk.Revit.DB.Connector[] primaryConnectors, Autodesk.Revit.DB.Connector[] secondaryConnectors)> ElementConnectors => elementConnectors;
        internal Dictionary<Autodesk.Revit.DB.ElementId, LineElements> Runs => runs;
        internal Dictionary<Autodesk.Revit.DB.ElementId, RunPlacement> PlacementDataByElement { get => placementDataByElement; set => placementDataByElement = value; }
        internal Dictionary<LineElements, RunPlacement> PlacementDataByRun { get => placementDataByRun; set => placementDataByRun = value; }
        internal Func<LineElements, LineElements, bool> CustomBranchingPredicate { get => customBranchingPredicate; set => customBranchingPredicate = value; }
        public OptionFlags PlacementBehavior { get => placementBehavior; set => placementBehavior = value; }
        internal Action<PlacementContext> PlacementHandler { get => placementHandler; set => placementHandler = value; }
        public double PlacementFromStart { get => placementFromStart; internal set => placementFromStart = value; }
        public double PlacementFromEnd { get => placementFromEnd; internal set => placementFromEnd = value; }
        /// <summary>
        /// List.ToArray copies the branches, so callers get a snapshot that later changes to
        /// Branches do not touch.
        /// </summary>
        public RunLine[] ResultBranches => Branches.ToArray();
        public SpacingSettings SpacingConfiguration { get => spacingConfiguration; set => spacingConfiguration = value; }
        public PlacementFailure FailureReason { get => failureReason; private set => failureReason = value; }
        internal bool TraverseBackwards => traverseBackwards;
        public Func<Autodesk.Revit.DB.Element, bool> TraverseFilter { get => traverseFilter; set => traverseFilter = value; }
        public double PlacementOffset { get => placementOffset; internal set => placementOffset = value; }
        public double PreviousPlacementOffset { get => previousPlacementOffset; set => previousPlacementOffset = value; }
        public double CurrentPlacementOffset { get => currentPlacementOffset; set => currentPlacementOffset = value; }
        /// <summary>
        /// Derived on each read, with no clamping: PlacementFromStart 2 and PlacementFromEnd 10
        /// give 8, and a start past the end gives a negative length.
        /// </summary>
        public double PlacementLength { get => PlacementFromEnd - PlacementFromStart; }
        public bool IsSinglePlacementMode { get => isSinglePlacementMode; set => isSinglePlacementMode = value; }
        public bool IncludePartialElements { get => includePartialElements; set => includePartialElements = value; }
        public bool IncludeInsulation { get => includeInsulation; set => includeInsulation = value; }

        /// <summary>
        /// Prompts the user to pick elements and stores them as the initial selection; like the
        /// other setters, it returns this so calls can be chained.
        /// </summary>
        public ConnectivityAnalyzer SelectElements(string refMessage, ISelectionFilter selectionFilter = null)
        {
            // A null filter is replaced with a PredicateSelectionFilter, so the pick always runs
            // with a filter.
            if (selectionFilter is null)
                selectionFilter = new PredicateSelectionFilter();
            // The pick runs against ResourceSource.ActiveUIDocument, and the picked elements come
            // back through sel.
            if (!SelectionFilterExtensions.TryPickElements(selectionFilter, ResourceSource.ActiveUIDocument, false, refMessage, out var sel))
            {
                // When the pick fails, the failure is recorded and the selection becomes an empty
                // array rather than null. Later steps such as AddBranchByDirection see the failure
                // and return early.
                FailureReason = PlacementFailure.InvalidSelection_EmptyResult;

                InitialSelection = Array.Empty<Element>();

                return this;
            }
            // A successful pick goes through SetInitialSelection, so it is validated the same way
            // as a selection passed in directly.
            return SetInitialSelection(sel);
        }
        public ConnectivityAnalyzer SetTraverseFlag(bool singlePlacementMode)
        {
            IsSinglePlacementMode = singlePlacementMode;

            return this;
        }
        public ConnectivityAnalyzer SetSecondaryFlag(bool includeInsulation)
        {
            IncludeInsulation = includeInsulation;
            return this;
        }
        /// <summary>
        ///     Overrides currently selected element collection, if any, with the specified collection of elements.
        /// </summary>
        /// <param name="elements">Filtered elements.</param>
        /// <returns>This instance with the new selection.</returns>
        public ConnectivityAnalyzer SetInitialSelection(IEnumerable<Element> elements)
        {
            // The enumerable is copied into an array once, so validation and later connector
            // lookups read the same elements even if the source changes.
            InitialSelection = elements.ToArray();
            // Validation runs right after each new selection, so FailureReason reflects the
            // current selection before any branch is added.
            ValidatePlacement();
            return this;
        }
        public ConnectivityAnalyzer SetAllowPartialFit(bool includeElementsOnPartialPlane)
        {
            IncludePartialElements = includeElementsOnPartialPlane;
            return this;
        }
        /// <summary>
        /// Runs two checks in order, and each only ever sets FailureReason, never clears it. A
        /// failure recorded earlier survives a later valid selection.
        /// </summary>
        private void ValidatePlacement()
        {
            // When connectors are not all aligned, the failure becomes
            // InvalidSelection_EmptyResult.
            if (!AllConnectorsAligned())
                FailureReason = PlacementFailure.InvalidSelection_EmptyResult;
            // This check runs second, so when both checks fail, InvalidSelection_EntityNotLine
            // overwrites InvalidSelection_EmptyResult and is the reason the caller sees.
            if (!HasCoincidentConnectors())
                FailureReason = PlacementFailure.InvalidSelection_EntityNotLine;
        }
        /// <summary>
        /// Returns the element's connectors split into reference, primary and secondary groups. The
        /// groups are looked up in, or added to, elementConnectors under the element's id.
        /// </summary>
        private (Autodesk.Revit.DB.Connector[] refConstrs, Autodesk.Revit.DB.Connector[] primaryConstrs, Autodesk.Revit.DB.Connector[] secondaryConstrs) GetElementConnectors(Autodesk.Revit.DB.Element e)
        {
            // The classifier is built on every call, but the entry is keyed by the element's id,
            // so repeat calls for the same element go through the same dictionary slot.
            var classifier = new ConnectorClassifier { TargetElement = e };
            return elementConnectors.GetOrAdd(classifier.TargetElement.Id, classifier.ClassifyConnectors);
        }
        /// <summary>
        ///     Sets the pick point and pick line, and the connector nearest to the picked point to begin placement on.
        /// </summary>
        /// <param name="refMessage">
        ///     The message to display in the pick prompt.
        /// </param>
        /// <returns>
        ///     This instance.
        /// </returns>
        public ConnectivityAnalyzer AddBranchByDirection(string refMessage)
        {
            // The context is tied to this analyzer so its connector and distance delegates can
            // reach the analyzer's state.
            var context = new BranchContext { Owner = this };
            // Any earlier failure, from selection or validation, stops the method before prompting
            // for a point, and the stored failure is kept.
            if (FailureReason is not PlacementFailure.Null)
                return this;
            // A null point means nothing usable was picked; it is recorded as
            // InvalidPin_HostLineMismatch.
            var pt = ResolvePoint(refMessage);
            if (pt is null)
            {
                FailureReason = PlacementFailure.InvalidPin_HostLineMismatch;
                return this;
            }
            // The view direction is normalized so the unbound line through the picked point runs
            // along the line of sight.
            var direction = Document.ActiveView.ViewDirection.Normalize();
            // The unbound line through the picked point along the view direction means connectors
            // are compared by their distance from this line, not by their depth along it. For
            // example, connectors at different depths directly behind the pick point are all at
            // distance zero.
            context.Segment = Autodesk.Revit.DB.Line.CreateUnbound(pt, direction);
            // The pick line and point are stored before the connector search, so they stay set
            // even if the search below throws.
            InitialPickLine = context.Segment;
            InitialPickPoint = pt;
            // Each selected element is paired with its connectors, and the pairs are ordered by
            // distance to the pick line. The connector (Item2) of the nearest pair becomes the
            // starting direction. First needs at least one pair, so an empty sequence throws here.
            InitialDirection = CollectionHelper.ExpandWith<Element, Autodesk.Revit.DB.Connector>(InitialSelection, context.GetConnectors)
                .OrderBy(context.DistanceToSegment)
                .First().Item2;
            return this;
        }
    }
}
