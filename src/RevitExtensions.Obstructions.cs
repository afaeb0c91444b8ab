/*
 * Extension methods on Revit API objects that yield their results lazily as tuples. One casts a
 * ray through a 3D view, including linked models, and pairs each hit element with its signed
 * distance from a given origin. The other walks fabrication services, their palettes and their
 * buttons. Both are iterators, so no Revit query runs until the caller enumerates them, and the
 * document or configuration must still be usable at that point.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.DB;

namespace alleBex
{
    static partial class RevitExtensions
    {
        public static System.Collections.Generic.IEnumerable<System.ValueTuple<Autodesk.Revit.DB.Element, double>> FindElementLinkedDirectionalObstructionsAboveThreshold
          (this Document SourceDocument, View3D View,
          ElementFilter Filter, XYZ Origin, XYZ Direction, double MaxDistance)
        {
            #region Pre_Processing
            var document = SourceDocument;
            var origin = Origin;
            var direction = Direction;
            var view3D = View;
            var filter = Filter;
            var maxDistance = MaxDistance;
            #endregion
            #region Loop_and_Return
            // The active view is used only when View is null; if the active view is not a 3D view,
            // view is null as well.
            Autodesk.Revit.DB.View3D view = view3D ?? document.ActiveView as View3D;
            Autodesk.Revit.DB.ReferenceIntersector intersector = new Autodesk.Revit.DB.ReferenceIntersector
              (view);
            intersector.FindReferencesInRevitLinks = true;
            intersector.TargetType = Autodesk.Revit.DB.FindReferenceTarget.Element;
            if (filter != null)
                intersector.SetFilter(filter);

            // The ray starts MaxDistance behind Origin, so hits that far behind it are reported
            // too.
            XYZ start = origin - direction * maxDistance;
            IList<ReferenceWithContext> references = intersector.Find(start,
            direction);
            foreach (var reference in references)
            {
                var context = reference;
                var element = document
                                            .GetElement(context.GetReference().ElementId);
                // Proximity is measured from start, so subtracting MaxDistance gives the distance
                // from Origin. With MaxDistance 10, a hit at proximity 12 yields 2 (ahead of
                // Origin) and a hit at 4 yields -6 (behind it). This holds only for a unit-length
                // Direction.
                yield return (element, context.Proximity - maxDistance);
            }
            #endregion
        }
#nullable enable
        public static System.Collections.Generic.IEnumerable<System.ValueTuple<int, int, Autodesk.Revit.DB.FabricationServiceButton?>> GetPanelIndices
          (this FabricationConfiguration Configuration, int ButtonMode = 5)
        {
            #region Pre_Processing
            var configuration = Configuration;
            var buttonMode = ButtonMode;
            #endregion
            #region Loop_and_Return
            List<FabricationService?> services = new List<FabricationService?>();
            // ButtonMode 5 selects every service; any other value is passed to GetService.
            if (buttonMode == 5) services.AddRange(configuration.GetAllServices());
            else services.Add(configuration.GetService(buttonMode));
            foreach (var currentService in services)
            {
                int serviceCount = currentService.NumberOfPalettes;
                for (int serviceIndex = 0; serviceIndex < serviceCount; serviceIndex++)
                {
                    // The button count is read again on each pass, and serviceIndex here is the
                    // palette index within the current service.
                    for (int buttonIndex = 0; buttonIndex < currentService.GetButtonCount(serviceIndex); buttonIndex++)
                    {
                        yield return (currentService.ServiceId, serviceIndex, currentService.GetButton(serviceIndex, buttonIndex));
                    }
                }
            }
            #endregion
        }
#nullable disable
    }
}
