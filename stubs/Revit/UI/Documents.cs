// Stand-in of the Revit API (the UI application and UI documents) for building and running alleBex without Revit.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// The running session. One document at a time is active: the last one opened and activated.
    /// </summary>
    public class UIApplication
    {
        static Document activeDocument;

        public UIApplication(Application application)
        {
            Application = application;
            Current = this;
        }

        /// <summary>
        /// The last one created; external events run with it.
        /// </summary>
        internal static UIApplication Current { get; private set; }

        public Application Application { get; }

        public UIDocument ActiveUIDocument => Application.Documents.Contains(activeDocument) ? new UIDocument(activeDocument) : null;

        /// <summary>
        /// There is no host window, so the handle is zero.
        /// </summary>
        public IntPtr MainWindowHandle => IntPtr.Zero;

        /// <summary>
        /// A document already open under this path is activated again rather than read twice.
        /// Every activation is reported through ViewActivated.
        /// </summary>
        public UIDocument OpenAndActivateDocument(string mainModelPath)
        {
            var document = Application.Documents.FirstOrDefault(candidate => candidate.PathName == mainModelPath)
                ?? Application.OpenDocumentFile(mainModelPath);
            activeDocument = document;
            foreach (var application in UIControlledApplication.All)
            {
                application.OnViewActivated(document);
            }
            return new UIDocument(document);
        }

        /// <summary>
        /// Revit would run the command once the current one ends; here it is only reported.
        /// </summary>
        public void PostCommand(RevitCommandId commandId)
        {
            Console.WriteLine("PostCommand: " + commandId.Name);
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Selection.Selection Selection => UI.Selection.Selection.Of(Document);

        public View ActiveView => Document.ActiveView;

        public View ActiveGraphicalView => Document.ActiveView;

        /// <summary>
        /// There is no view to zoom to the elements in.
        /// </summary>
        public void ShowElements(ICollection<ElementId> elementIds)
        {
        }

        public void RequestViewChange(View view)
        {
            Document.ActiveView = view;
        }

        /// <summary>
        /// There is no view to redraw.
        /// </summary>
        public void RefreshActiveView()
        {
        }

        /// <summary>
        /// Revit would start placing the type once the command ends; here the request is only reported.
        /// </summary>
        public void PostRequestForElementTypePlacement(ElementType elementType)
        {
            Console.WriteLine("Placement requested: " + elementType.Name);
        }

        /// <summary>
        /// Each point answered from the selection's picks places one instance, in a transaction of
        /// its own; the prompt ends cancelled when no answer is left.
        /// </summary>
        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol)
        {
            PromptForFamilyInstancePlacement(familySymbol, new PromptForFamilyInstancePlacementOptions());
        }

        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol, PromptForFamilyInstancePlacementOptions options)
        {
            while (true)
            {
                var point = Selection.PickPoint(ObjectSnapTypes.Intersections, null);
                using (var transaction = new Transaction(Document, familySymbol.Name))
                {
                    transaction.Start();
                    if (!familySymbol.IsActive)
                    {
                        familySymbol.Activate();
                    }
                    FamilyInstance.Place(Document, familySymbol, point, null);
                    transaction.Commit();
                }
            }
        }

        public void SaveAndClose()
        {
            Document.Close(true);
        }
    }

    public enum FaceBasedPlacementType
    {
        PlaceOnFace,
        PlaceOnWorkPlane,
    }

    public class PromptForFamilyInstancePlacementOptions
    {
        public FaceBasedPlacementType FaceBasedPlacementType { get; set; }
    }

    public enum PostableCommand
    {
        SelectById,
    }

    public class RevitCommandId
    {
        RevitCommandId(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand)
        {
            return new RevitCommandId(postableCommand.ToString());
        }

        public static RevitCommandId LookupCommandId(string name)
        {
            return new RevitCommandId(name);
        }
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);

        string GetName();
    }

    /// <summary>
    /// Revit runs a raised event's handler when it is idle; here Raise runs it at once.
    /// </summary>
    public class ExternalEvent
    {
        readonly IExternalEventHandler handler;

        ExternalEvent(IExternalEventHandler handler)
        {
            this.handler = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            return new ExternalEvent(handler);
        }

        public void Raise()
        {
            handler.Execute(UIApplication.Current);
        }
    }
}
