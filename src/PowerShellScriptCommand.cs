/*
 * Ribbon command that evaluates a PowerShell test rule against a picked element and shows the
 * result. Without a modifier key, the rule from TestRuleGetter is first opened in the
 * PowerShellScriptInput editor. Cancelling the editor ends the command, and accepting it passes
 * the edited rule to JollyConduit. Then the selection may be cleared, the user picks elements, and
 * the first one is evaluated against the rule that TestRuleGetter returns. The value is shown as a
 * message, and any exception is shown as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using alleBex;

namespace alleBex
{
	[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
	internal class PowerShellScriptCommand : RibbonCommandBase
	{
		private static string helpLinkUrl;

		public PowerShellScriptCommand()
		{
		}

      /// <summary>
      /// Initialized once when the type loads and shared by all instances; TestRule reads and
      /// replaces it.
      /// </summary>
      private static PowerShellTestRule testRule = AshHolder.Invoke();

		protected override string ButtonText => InstanceHolder606.Invoke();

      protected override string Tooltip => Holder0166.Invoke();

      internal static string HelpLinkUrl
		{
			get
			{
				return PowerShellScriptCommand.helpLinkUrl;
			}
			set
			{
            PowerShellScriptCommand.helpLinkUrl = value;
            }
		}

      public override string HelpTopic => VistaHolder.Invoke();

      public override System.IO.Stream IconResource
		{
			get
			{
				return IconLoader.LoadIcon(
                SingletonHolder343.Invoke(),
                ParameterIds.Lookup(16772));
			}
		}

      internal static PowerShellTestRule TestRule
		{
			get
			{
				return testRule;
			}
			set
			{
				testRule = value;
			}
		}

      protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
         UIDocument
            uiDocument = ValueHolder079.Get(StaticHolder053.Get(commandData));
            PowerShellTestRule rule;
            // Holding the modifier key skips the editor, so the pick is evaluated against the rule
            // as it already stands.
            if (!ColumnEditorBinder.IsModifierKeyPressed(uiDocument))
			{
            rule = TestRuleGetter.Invoke();
            // EditRule takes the rule by ref, so an accepted edit replaces the local reference. A
            // false return ends the command with a constant-table result before any picking.
            if (!PowerShellScriptInput<PowerShellTestRule>.EditRule(
               ResourceSource.OwnerWindow, ref rule, this, null, null, null, StringHolder.Text))
            {
               return (Result)ConstantTable.GetInt(1880);
					}
					JollyConduit.Invoke(rule);
				}
         // Clears the current selection before the pick prompt when a value taken from the UI
         // document's element ids is greater than a constant-table threshold.
         if (Sentinel096.Get(InstanceHolder0456.Get(TransactionNameProvider.Get(uiDocument))) > ConstantTable.GetInt(1884))
			{
            RevitExtensions.ClearSelection(TransactionNameProvider.Get(uiDocument));
            }
            IEnumerable<Element> pickedElements;
            // Picking uses a PredicateSelectionFilter and flags from the constant table. When
            // TryPickElements returns false, nothing is evaluated.
            if (SelectionFilterExtensions.TryPickElements(new PredicateSelectionFilter(), uiDocument, ConstantTable.GetInt(1888) != 0, SelectionPrompt.Invoke(), out pickedElements, null, ConstantTable.GetInt(1892) != 0, ConstantTable.GetInt(1896) != 0))
			{
				try
				{
               bool handled;
               // Only the first picked element is evaluated. The rule is fetched again from
               // TestRuleGetter instead of using the local copy.
               object obj = AlleBexUtilities.EvaluateScript(TestRuleGetter.Invoke(),
							pickedElements.First(), (StorageType) ConstantTable.GetInt(1900), out handled, ConstantTable.GetInt(1904) != 0, null, null, ConstantTable.GetInt(1908) != 0);
               // Chooses one of three texts: a fixed message when the result is null, another when
               // its formatted text is null or empty, and otherwise the formatted text itself.
               Logger.ShowInfo(obj == null ? Holder31.Invoke() : StringExtensions.IsNullOrEmpty(ElementIdFormatter.Get(obj)) ? SingletonHolder223.Invoke() : ElementIdFormatter.Get(obj), InternalName);
				}
				catch (Exception ex)
				{
               // Failures in evaluation or formatting are shown in a dialog and not rethrown, so
               // the command still reaches the return below.
               Logger.ShowError(InstanceHolder1040.Get(ex), InternalName);
				}
			}
			return (Result)ConstantTable.GetInt(1912);
		}
   }
}
