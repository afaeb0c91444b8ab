/*
 * Ribbon command that lets the user pick a planar face and then applies it to the active view as
 * its sketch plane. ExecuteCommand stores the document and active view in a SelectionContext. It
 * finds the element id behind the view's current sketch plane so the selection filter can exclude
 * it, then prompts for a pick. Only after a successful pick does it run ApplySketchPlane inside a
 * transaction named after the command. If the user cancels the pick, it returns early and opens no
 * transaction.
 */
using System;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class SketchPlaneSelectionCommand : RibbonCommandBase
	{
        /// <summary>
        /// Element checks are delegated to Sentinel054. Reference checks reject the current plane's
        /// element and anything that is not a planar face.
        /// </summary>
        private sealed class SketchPlaneSelectionFilter : ISelectionFilter
		{
            private readonly Document document;

            /// <summary>
            /// When constructed from ExecuteCommand this id is never null, because a null is
            /// replaced with the NoneElementIdProvider value first.
            /// </summary>
            private readonly ElementId currentPlaneId;

            private Document Document
			{
				get
				{
                    return document;
				}
			}

			private ElementId CurrentPlaneId
			{
				get
				{
                    return currentPlaneId;
				}
			}

            public SketchPlaneSelectionFilter(Document document, ElementId currentPlaneId)
			{
                this.document = document;
                this.currentPlaneId = currentPlaneId;
			}

			public bool AllowElement(Element element)
			{
				return Sentinel054.Call(element);
			}

            /// <summary>
            /// A work plane is made from a flat face, and the face of the current plane is not
            /// offered again.
            /// </summary>
			public bool AllowReference(Reference reference, XYZ position)
			{
				if (reference.ElementId == CurrentPlaneId)
				{
					return false;
				}
				// The reference is resolved to its element, then to its geometry object. Edges,
				// curved faces and other geometry fail the type test.
				return Document.GetElement(reference).GetGeometryObjectFromReference(reference) is PlanarFace;
			}
		}

        /// <summary>
        /// Carries the document, view and picked reference from the pick step into the transaction.
        /// ApplySketchPlane reads all three, so they must be set before it runs.
        /// </summary>
        private sealed class SelectionContext
		{
			public View activeView;

			public Document document;

			public Reference pickedReference;

			public SelectionContext()
			{
			}

			internal void ApplySketchPlane()
			{
				// The value built from the document and the picked reference is passed to
				// InstanceHolder0052 along with the view. QuietLantern is then called on the same
				// view.
				InstanceHolder0052.Call(this.activeView, SingletonHolder665.Invoke(this.document, this.pickedReference));
                QuietLantern.Call(this.activeView);
			}
		}

		protected override string ButtonText
		{
			get
			{
				return Holder0147.Invoke();
			}
		}

		protected override string Tooltip
		{
			get
			{
				return TextTokenizer.Invoke();
			}
		}

		internal static string HelpLinkUrl { get; set; }

		public override string HelpTopic
		{
			get
			{
				return InstanceHolder0165.Invoke();
			}
		}

		public override Stream IconResource
		{
			get
			{
				return IconLoader.LoadStream(SingletonHolder343.Invoke(), ParameterIds.GetString(17176));
			}
		}

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Created before the try block so that its fields are still reachable for the
			// transaction after the pick.
			SketchPlaneSelectionCommand.SelectionContext context = new SketchPlaneSelectionCommand.SelectionContext();
            Autodesk.Revit.UI.UIDocument uiDocument = ValueHolder079.Call(StaticHolder053.Call(commandData));
			context.document = StaticHolder1332.Call(uiDocument);
			context.activeView = DuskyFalcon.Call(uiDocument);
			try
            {
                Selection selection = TransactionNameProvider.Call(uiDocument);
                ObjectType objectType = (ObjectType)ConstantTable.GetInt(2044);
                // There are three cases. With no sketch plane, or a sketch plane without a
                // reference, the id stays null and becomes the NoneElementIdProvider value.
                // Otherwise it is the element id of that reference.
                SketchPlane sketchPlane = Slot057.Call(context.activeView);
                ElementId currentPlaneId;
                if (sketchPlane is null)
                {
                    currentPlaneId = null;
                }
                else
                {
                    Reference planeReference = StaticHolder14.Invoke(sketchPlane);
                    if (planeReference is null)
                    {
                        currentPlaneId = null;
                    }
                    else
                    {
                        currentPlaneId = SentinelHolder052.Invoke(planeReference);
                    }
                }
                if (currentPlaneId is null)
                {
                    currentPlaneId = NoneElementIdProvider.Invoke();
                }
                // The filter is built with the resolved id, and InstanceHolder776 supplies the
                // prompt text.
                context.pickedReference = ElementPicker.Call(
                    selection,
                    objectType,
                    new SketchPlaneSelectionFilter(context.document, currentPlaneId),
                    InstanceHolder776.Invoke());

			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException)
			{
				// Revit raises this exception when the user cancels the pick. Returning here
				// leaves the document unchanged, because no transaction has been started yet.
				return (Result)ConstantTable.GetInt(2048);
			}
			// The transaction takes the command's InternalName as its name and runs
			// ApplySketchPlane from the filled context.
			RevitExtensions.RunInTransaction(context.document, InternalName, context.ApplySketchPlane);
			return (Result)ConstantTable.GetInt(2052);
		}
	}
}
