/*
 * Runs a Revit command that, when a check on the active document's stored sleeve configuration
 * returns true, asks the user to confirm before showing that configuration's form.
 * ElementThickness records, for one element, its name, family, every planar face of its solids and
 * a thickness chosen by element kind. Faces come from a lazy iterator that reads the worker's
 * linked-document table. Solids from a document other than the active one are moved by the
 * matching entry's transform. An element is marked invalid when it has no bounding box in the
 * current view or is not a wall, wall foundation, floor or face wall.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Sleeves;

namespace alleBex;

[Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
[Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
internal class SleevesCommand : RibbonCommandBase
{
   protected override Result ExecuteCommand(ExternalCommandData revit, ref string message, ElementSet elSet)
   {
      // The check receives both the stored configuration and the active document; only a true
      // result triggers the confirmation, and declining returns Cancelled before any form is
      // shown.
      if (SentinelHolder24.Invoke(DocumentStorageExtensions.GetConfiguration<SleevesConfigurationData>(ResourceSource.ActiveDocument), ResourceSource.ActiveDocument))
      {
         if (!Logger.Confirm(LaurelIndex.Invoke(), StringHolder.Text))
         {
            return Result.Cancelled;
         }
      }

      // The form is opened for the active UI document's document, while the check above used
      // ResourceSource.ActiveDocument.
      DocumentStorageExtensions.ShowConfigurationForm<SleevesConfigurationData>(revit.Application.ActiveUIDocument.Document);
      return Result.Succeeded;
   }

   protected override string ButtonText => SurveyForm.Invoke();
   protected override string Tooltip => SingletonHolder982.Invoke();
   internal static string HelpLinkUrl { get; set; }

   public override string HelpTopic => Holder1255.Invoke();

   public override Stream IconResource => IconLoader.GetStream(SingletonHolder343.Invoke(), ParameterIds.GetString(35656));
}

internal class ElementThickness
{
   private readonly Element _element;
   private readonly SleeveBuilder _worker;
   private readonly string _type;
   private readonly string _family;
   private readonly double _thickness;
   private readonly bool _isValid;
   private readonly PlanarFace[] _faces;

   internal ElementThickness(SleeveBuilder worker, Element elem)
   {
      _isValid = true;
      this._worker = worker;
      this._element = elem;
      _type = elem.Name;
      _family = elem.FamilyName();
      // The iterator reads _worker and _element, so both must be assigned before this line;
      // ToArray runs it at once, so faces are gathered even for elements later marked invalid.
      _faces = GetSleeveObjFaces(ResourceSource.ActiveDocument).ToArray();
      // A null box returns early with the thickness left at zero.
      if (elem.get_BoundingBox(ViewHolder.CurrentView) is null)
      {
         _isValid = false;
         return;
      }
      
      if (elem is Wall wall)
      {
         _thickness = wall.Width;
         return;
      }
      if (elem is WallFoundation wallFoundation)
      {
         var height = wallFoundation.GetParameterValue<double>(ParameterIds.GetString(35619), 0, ParameterScope.Type);
         var depth = wallFoundation.GetParameterValue<double>(ParameterIds.GetString(35632), 0, ParameterScope.Type);
         var width = wallFoundation.GetParameterValue<double>(ParameterIds.GetString(35645), 0, ParameterScope.Type);
         // The three type parameter values combine as height / depth * width; a zero depth
         // gives infinity or NaN rather than an exception.
         _thickness = height / depth * width;
         return;
      }
      if (elem is Floor floor)
      {
         _thickness = floor.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM).AsDouble();
         return;
      }
      if (elem is FaceWall fw)
      {
         _thickness = ((WallType)fw.GetElementType()).Width;
         return;
      }
      // Any other element kind keeps a zero thickness and is flagged invalid.
      _isValid = false;
   }

   private SleeveBuilder Worker => _worker;

   internal Element Element => _element;

   internal string Type => _type;

   internal string Family => _family;

   internal double Thickness => _thickness;

   internal bool IsValid => _isValid;
   public PlanarFace[] Faces => _faces;

   private IEnumerable<PlanarFace> GetSleeveObjFaces(Document sleeveDoc)
   {
      // ComputeReferences gives each face a reference, and IncludeNonVisibleObjects adds geometry
      // hidden in the view.
      var options = new Options { ComputeReferences = true, DetailLevel = ViewDetailLevel.Fine, IncludeNonVisibleObjects = true };
      var cachedLinkedModels = Worker.LinkedDocuments;
      var sourceDocName = _element.Document.GetTitleOrEmpty();
      // A source title missing from the table yields a pair of nulls, which skips the transform
      // below.
      var linkedModelInfo = cachedLinkedModels.TryGetValue(sourceDocName, out var inf) ?
          inf : (null, null);
      foreach (GeometryObject geometryObject in 
               _element.get_Geometry(options))
      { 
         if (geometryObject is not Solid solid) { continue; }
         var solidFaceArr = solid.Faces;
         if (solidFaceArr.Size == 0) { continue; }
         // Elements of the active document keep their own coordinates; others are moved only when
         // a table entry was found.
         if (!ReferenceEquals(_element.Document, sleeveDoc) && 
             linkedModelInfo.Item1 != null)
         {
            solid = SolidUtils.CreateTransformed(solid, linkedModelInfo.Item1.GetTransform());
         }
         foreach (var o in solid.Faces)
         {
            // Non-planar faces, such as cylindrical ones, are dropped.
            if (o is not PlanarFace pf) { continue; }
            yield return pf;
         }
      }
   }
}
