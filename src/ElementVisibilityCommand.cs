/*
 * Ribbon command that resets graphic overrides in a view for a set of elements. ExecuteCommand
 * fills an ElementVisibilityContext with the view, document and element ids taken from the UI
 * document. Holding a modifier key and confirming swaps those ids for a set computed from the
 * document and the view. When at least one id remains, the context's ApplyVisibility runs inside a
 * transaction named after the command. The result code is read from the constant table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace alleBex
{
	[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
	internal class ElementVisibilityCommand : RibbonCommandBase
	{
		private static string helpLinkUrl;
      
		public ElementVisibilityCommand()
		{
		}

      protected override string ButtonText => Holder0295.Invoke();

      protected override string Tooltip => StaticInstanceHolder096.Invoke();

      /// <summary>
      /// The backing field is static, so a value set here is shared by every instance of this
      /// command.
      /// </summary>
      internal static string HelpLinkUrl
		{
			get
			{
				return ElementVisibilityCommand.helpLinkUrl;
			}
			set
			{
            ElementVisibilityCommand.helpLinkUrl = value;
			}
		}

      public override string HelpTopic => StateHolder90.Invoke();

      public override System.IO.Stream IconResource => IconLoader.LoadIcon(
            SingletonHolder343.Invoke(),
            ParameterIds.Lookup(16709));

      protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
         ElementVisibilityCommand.ElementVisibilityContext obj = new ElementVisibilityCommand.ElementVisibilityContext();
            UIDocument uiDocument = ValueHolder079.Get(StaticHolder053.Get(commandData));
            obj.View = DuskyFalcon.Get(uiDocument);
            obj.Document = StaticHolder1332.Get(uiDocument);
            obj.Elements = InstanceHolder0456.Get(TransactionNameProvider.Get(uiDocument));
         // The element set changes only when the modifier key is held and the user also confirms;
         // declining keeps the ids read above.
         if (ColumnEditorBinder.IsModifierKeyPressed(uiDocument))
			{
                if (Logger.Confirm(GentleEmber.Invoke(), InternalName))
                {
                    obj.Elements = Holder0052.Get(SingletonHolder36.Invoke(RetryScheduler.Invoke(obj.Document, SharedHolder8.Get(obj.View))));
               }
         }
			// With an empty collection no transaction is opened at all, so nothing is committed
			// when there is nothing to reset.
			if (obj.Elements.Any<ElementId>())
			{
            // ApplyVisibility takes no arguments, so View, Document and Elements must all be set
            // on the context before this call.
            RevitExtensions.RunInTransaction(obj.Document, InternalName, new Action(obj.ApplyVisibility));
         }
         return (Result)ConstantTable.GetInt(1876);
      }

      /// <summary>
      /// Carries the state that ApplyVisibility needs, so the method can be handed to
      /// RunInTransaction as a parameterless Action.
      /// </summary>
      private sealed class ElementVisibilityContext
		{
         public View View;
         public ICollection<ElementId> Elements;
         public Document Document;

         public ElementVisibilityContext()
			{
			}

         internal void ApplyVisibility()
			{
            // Resolves the stored ids against Document and resets their overrides in View. The two
            // boolean options come from the constant table, and null is passed through as given.
            RevitExtensions.ResetElementOverrides(
               View,
               RevitExtensions
                  .GetElements(
                     Elements,
                     Document), null, ConstantTable.GetInt(69688) != 0, ConstantTable.GetInt(69692) != 0);
         }
      }
   }
}
