/*
 * Assigns hierarchical location ids to location family instances in the active Revit document
 * inside one manual transaction. The command prompts for a scope, then AssignLocations builds a
 * SpatialNode for each chosen instance using a temporary 3D view and runs ordered passes over the
 * nodes. Each pass needs the previous one finished on every node: the passes find contained
 * candidates, keep those that overlap enough by volume, reduce them to direct children, link
 * parents, then build ids. It then writes the results and deletes the view before committing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;

namespace alleBex
{
  [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
  internal partial class AssignLocationCommand : RibbonCommandBase
  {
    protected override string ButtonText => StaticHolder0134.Invoke();
    protected override string Tooltip => string.Format(StaticHolder27.Invoke(), ParameterIds.GetString(137634));
    internal static string HelpLinkUrl { get; set; }
    public override string HelpTopic => InstanceHolder686.Invoke();
    public override System.IO.Stream IconResource => IconLoader.Load(SingletonHolder343.Invoke(), ParameterIds.GetString(138607));
    protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      // The prompt returns false when the user backs out, and the command then reports Cancelled
      // without opening a transaction.
      if (AssignLocationOptionsPrompt.Show(out SelectionScope scope, out LbsLocation[] locations))
      {
        return AssignLocations(commandData.Application.ActiveUIDocument.Document, commandData.Application.ActiveUIDocument, scope, locations);
      }
      return Result.Cancelled;
    }
    internal static Result AssignLocations(Document document, UIDocument uiDocument, SelectionScope scope, LbsLocation[] locations)
    {
      // The configuration supplies the containment ratio passed to every node and the flag that
      // controls filling LorbenixId.
      LocationConfigurationData configuration = DocumentStorageExtensions.GetConfiguration<LocationConfigurationData>(document);
      using (Transaction transaction = new Transaction(document, ParameterIds.GetString(138658)))
      {
        transaction.Start();
        // This throwaway isometric view is where node geometry and bounding boxes are read; it is
        // deleted again before the commit.
        View3D view = View3D.CreateIsometric(document, document.GetDefaultElementTypeId(ElementTypeGroup.ViewType3D));
        IEnumerable<SpatialNode> nodes = null;
        HashSet<ElementId> selectedIds = null;
        switch (scope)
        {
          case SelectionScope.ExistingLocations:
            nodes = locations.Select(location => new SpatialNode(location.Instance, view, InstanceHolder018.Invoke(configuration)));
            break;
          case SelectionScope.EntireProject:
            string name = new AssignLocationCommand().InternalName;
            // The user can decline here, leaving nodes null so the command is cancelled; the
            // command's InternalName serves as the suppression key and in the message text.
            if (SuppressibleMessageBox.ShowSuppressibleMessage(null, name, string.Format(Marker021.Invoke(), name), PromptCaption.Invoke(), null, null, ConstantTable.GetInt32(32152) != 0, (SuppressibleMessageBox.MessageIconKind)ConstantTable.GetInt32(32156)))
            {
              nodes = LbsLocation.GetInstances(ResourceSource.Document, null).Select(instance => new SpatialNode(instance, view, InstanceHolder018.Invoke(configuration)));
            }
            break;
          case SelectionScope.SelectedLocations:
            if (uiDocument != null)
            {
              Predicate<Element>[] predicates = new Predicate<Element>[] { IsLocationElement };
              if (SelectionFilterExtensions.PromptAndReturn(new PredicateSelectionFilter(predicates), uiDocument, ConstantTable.GetInt32(32168) != 0, CoralRelay.Invoke(), out IEnumerable<Element> selection, null, ConstantTable.GetInt32(32172) != 0, ConstantTable.GetInt32(32176) != 0))
              {
                // Materialized so that the count, the first node and the id set all use the same
                // node objects.
                nodes = selection.Cast<FamilyInstance>().Select(instance => new SpatialNode(instance, view, InstanceHolder018.Invoke(configuration))).ToArray();
                // selectedIds exists only in this scope; elsewhere it stays null, which later
                // means every node is treated as picked.
                selectedIds = CollectionHelper.ToHashSet(nodes.Select(node => node.Instance.Id));
                ElementFilter filter;
                if (nodes.Count() != 1)
                {
                  // With several picks, an instance qualifies if it intersects any picked solid.
                  filter = new LogicalOrFilter(nodes.Select(node => new ElementIntersectsSolidFilter(node.Shape)).Cast<ElementFilter>().ToList());
                }
                else
                {
                  filter = new ElementIntersectsSolidFilter(nodes.First().Shape);
                }
                IEnumerable<SpatialNode> intersectingNodes = LbsLocation.GetInstances(ResourceSource.Document, filter).Select(instance => new SpatialNode(instance, view, InstanceHolder018.Invoke(configuration)));
                nodes = nodes.Union(intersectingNodes);
              }
            }
            break;
        }
        // Null means the user cancelled or nothing was chosen; leaving the using block without
        // Commit rolls the transaction back, including the temporary view.
        if (nodes == null)
        {
          return Result.Cancelled;
        }
        // Nodes are sorted by volume, smallest first, and reduced to one per element id.
        // Materializing matters because later passes store node references in each other's lists,
        // and re-enumerating a lazy query would build fresh, unlinked nodes.
        nodes = QueryHelpers.DistinctBy(nodes.OrderBy(node => node.Volume), node => node.Instance.Id).ToArray();
        HashSet<string> inceptionIds = new HashSet<string>();
        HashSet<ElementId> filterIds = CollectionHelper.ToHashSet(nodes.Select(node => node.Instance.Id));
        // Every ordered pair is tried, so each node collects every smaller node whose box it
        // contains.
        QueryHelpers.Each(nodes, node => QueryHelpers.Each(nodes.Where(other => other != node), node.TryAddParent));
        QueryHelpers.Each(nodes, node => node.FilterByVolumeRatio(InstanceHolder018.Invoke(configuration)));
        QueryHelpers.Each(nodes, node => node.ResolveChildren());
        QueryHelpers.Each(nodes, node => node.ResolveParents());
        QueryHelpers.Each(nodes, node => node.AssignInceptionIds(ParameterIds.GetString(98602), selectedIds));
        // Nodes outside the picked set still received ids so their children could build on them,
        // but only picked nodes are written.
        foreach (SpatialNode node in nodes.Where(candidate => selectedIds == null || selectedIds.Contains(candidate.Instance.Id)))
        {
          if (node.IsLocked)
          {
            // Locked ids must be unique within the run; a repeat logs an error and returns Failed
            // with nothing committed.
            if (!inceptionIds.Add(node.InceptionId))
            {
              Logger.Error(string.Format(Marker103.Invoke(), node.InceptionId), null);
              return Result.Failed;
            }
            node.ApplyToElements(view, node.InceptionId, filterIds);
          }
          if (StaticHolder1003.Invoke(configuration))
          {
            // An existing LorbenixId is kept; an empty one is filled from the node's space
            // element, or set to null when there is none.
            if (StringExtensions.IsNullOrEmpty(node.LorbenixId))
            {
              Element space = node.GetSpaceElement();
              node.LorbenixId = space == null ? null : ElementTypeNameReader.Invoke(space);
            }
          }
        }
        document.Delete(view.Id);
        if (scope == SelectionScope.EntireProject)
        {
          alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
          // In whole-project mode, elements from the configured categories that are not location
          // instances have their parameters written with null values.
          ValueHolder111.Invoke(SingletonHolder0811.Invoke(), document).GetSelectionFilter(alleBex.Core.Revit.Settings.SelectionConfigurationFeatures.LocationAreas, out selectionFilter);
          QueryHelpers.Each(
            new FilteredElementCollector(document)
              .WhereElementIsNotElementType()
              .WherePasses(RevitExtensions.ToCategoryFilter(selectionFilter.GetBuiltInCategories()))
              .WherePasses(new ElementClassFilter(Type.GetTypeFromHandle(ModelTextTypeHandleProvider.GetModelTextTypeHandle()), ConstantTable.GetInt32(32200) != 0))
              .Where(element => !filterIds.Contains(element.Id)),
            element => LbsLocation.WriteParameters(element, null, null, null));
        }
        transaction.Commit();
        return Result.Succeeded;
      }
    }
    private static bool IsLocationElement(Element element)
    {
      // The category must match the configured one and the family marker name must end with the
      // configured suffix.
      if ((int)RevitExtensions.GetBuiltInCategory(element) == ConstantTable.GetInt32(76556))
      {
        return StringExtensions.EndsWithInvariant(RevitExtensions.MarkerName((FamilyInstance)element), ParameterIds.GetString(137621));
      }
      return false;
    }
    internal sealed partial class SpatialNode : LbsLocation
    {
      readonly Outline AxisAlignedBoundingBoxValue;
      readonly Solid ShapeValue;
      readonly List<SpatialNode> PotentialChildrenValue;
      readonly List<SpatialNode> ChildrenValue;
      readonly List<SpatialNode> ParentsValue;
      readonly double AxisAlignedBoundingBoxVolumeValue;
      readonly double LengthToleranceValue;
      /// <summary>
      /// Null until AssignInceptionIds runs, which is how that method detects a node it has already
      /// handled.
      /// </summary>
      string InceptionIdValue;
      internal SpatialNode(FamilyInstance instance, View view, double containmentRatio) : base(instance)
      {
        PotentialChildrenValue = new List<SpatialNode>();
        ChildrenValue = new List<SpatialNode>();
        ParentsValue = new List<SpatialNode>();
        // Ratios at or above the configured limit are replaced by a fixed value before they shape
        // the tolerance.
        if (containmentRatio >= ConstantTable.GetDouble(76528))
        {
          containmentRatio = ConstantTable.GetDouble(76536);
        }
        FamilyInstance familyInstance = Instance;
        Options options = new Options();
        options.View = view;
        InstanceHolder0155.Invoke(options, ConstantTable.GetInt32(76544) != 0);
        // The shape is the largest-volume solid in the first geometry instance seen from the given
        // view.
        ShapeValue = QueryHelpers.First(QueryHelpers.OrderByDescending(familyInstance.get_Geometry(options).OfType<GeometryInstance>().First().GetInstanceGeometry().OfType<Solid>(), solid => solid.Volume));
        AxisAlignedBoundingBoxValue = RevitExtensions.ToOutline(Instance.get_BoundingBox(view));
        XYZ diagonal = AxisAlignedBoundingBox.MaximumPoint.Subtract(AxisAlignedBoundingBox.MinimumPoint);
        XYZ size = new XYZ(Math.Abs(diagonal.X), Math.Abs(diagonal.Y), Math.Abs(diagonal.Z));
        AxisAlignedBoundingBoxVolumeValue = size.X * size.Y * size.Z;
        // Volume slack is converted into a length slack per axis by dividing by the face area
        // across that axis. For a 2 by 3 by 4 box with slack 1.2 this gives 0.1, 0.15 and 0.2,
        // which SharedValueHolder125 then combines.
        double volumeTolerance = (ConstantTable.GetDouble(76548) - containmentRatio) * Marker014.Invoke(this);
        double lengthX = volumeTolerance / (size.Y * size.Z);
        double lengthY = volumeTolerance / (size.X * size.Z);
        double lengthZ = volumeTolerance / (size.X * size.Y);
        LengthToleranceValue = SharedValueHolder125.Invoke(SharedValueHolder125.Invoke(lengthX, lengthY), lengthZ);
      }
      internal Outline AxisAlignedBoundingBox => AxisAlignedBoundingBoxValue;
      internal double Volume => Shape.Volume;
      internal Solid Shape => ShapeValue;
      private List<SpatialNode> PotentialChildren => PotentialChildrenValue;
      private List<SpatialNode> Children => ChildrenValue;
      private List<SpatialNode> Parents => ParentsValue;
      private double AxisAlignedBoundingBoxVolume => AxisAlignedBoundingBoxVolumeValue;
      private double LengthTolerance => LengthToleranceValue;
      internal string InceptionId
      {
        get => InceptionIdValue;
        private set => InceptionIdValue = value;
      }
      /// <summary>
      /// The name aside, this records other as a candidate child of this node. It requires a
      /// strictly larger solid volume, so equal shapes never nest or form a cycle. This node's box
      /// must also contain other's box within other's length tolerance.
      /// </summary>
      internal void TryAddParent(SpatialNode other)
      {
        if (other != this)
        {
          if (Volume > other.Volume)
          {
            if (AxisAlignedBoundingBox.ContainsOtherOutline(other.AxisAlignedBoundingBox, other.LengthTolerance))
            {
              PotentialChildren.Add(other);
            }
          }
        }
      }
      /// <summary>
      /// A candidate is kept when its share of volume inside this shape reaches the threshold. For
      /// example, a child of volume 10 with 9.5 inside gives 0.95 and passes a threshold of 0.9. A
      /// failed boolean counts as zero overlap. Candidates are cleared afterwards.
      /// </summary>
      internal void FilterByVolumeRatio(double threshold)
      {
        foreach (SpatialNode child in PotentialChildren)
        {
          Solid intersection = BooleanOperationsUtils.ExecuteBooleanOperation(Shape, child.Shape, BooleanOperationsType.Intersect);
          double intersectionVolume = intersection == null ? 0.0 : intersection.Volume;
          double ratio = intersectionVolume / child.Volume;
          if (ratio > threshold || NumericExtensions.IsAlmostEqualTo(ratio, threshold, null))
          {
            Children.Add(child);
          }
        }
        PotentialChildren.Clear();
      }
      internal void ResolveChildren()
      {
        // This keeps only direct children: if A has B and C and B also has C, then C is dropped
        // from A. The ToList copy lets removal happen without changing the list being enumerated.
        Children.Where(child => Children.Any(other => other != child && other.Children.Contains(child))).ToList().ForEach(child => Children.Remove(child));
      }
      internal void ResolveParents()
      {
        Children.ForEach(child => child.Parents.Add(this));
      }
      /// <summary>
      /// The id of a node is its nearest parent's id and its own layout joined by the separator; a
      /// node outside the picked ones keeps the name it already carries.
      /// </summary>
      internal void AssignInceptionIds(string separator, HashSet<ElementId> selectedIds)
      {
        if (InceptionId != null)
        {
          return;
        }
        if (selectedIds != null && !selectedIds.Contains(Instance.Id))
        {
          InceptionId = Name;
          return;
        }
        // The smallest containing node is the nearest parent. It is resolved first, recursively,
        // so ids build from the root downward, e.g. a root layout "R" and a child layout "K" give
        // "R", separator, "K".
        SpatialNode parent = Parents.OrderBy(candidate => candidate.Volume).FirstOrDefault();
        if (parent == null)
        {
          InceptionId = Layout;
          return;
        }
        parent.AssignInceptionIds(separator, selectedIds);
        InceptionId = string.Concat(parent.InceptionId, separator, Layout);
      }
    }
  }
}
