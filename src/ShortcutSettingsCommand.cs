/*
 * Ribbon command that edits user shortcuts in a modal dialog. It loads the ShortcutTransaction
 * configuration, passes the dialog each stored shortcut after it goes through IconLoader.Clone,
 * and replaces the stored preferences only when the dialog is accepted. It then saves and reloads
 * the configuration.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Shortcuts.Forms;

namespace alleBex;

[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal partial class ShortcutSettingsCommand : RibbonCommandBase
{
	protected override string ButtonText => "Align Runs";

	protected override string Tooltip => "Aligns the selected runs at their common elevation";

	internal static string HelpLinkUrl { get; set; }

	public override string HelpTopic => "";

	public override Stream IconResource => IconLoader.GetStream(Assembly.GetExecutingAssembly(), "RunAlignment.Resources.ALIGNRUNS.ico");

	protected override Type CommandType => typeof(ShortcutTransaction);

	protected override bool UsesTransactionGroup => false;

	protected override Result ExecuteCommand(ExternalCommandData commandData, ref string _, ElementSet elements)
	{
		ShortcutTransaction shortcutTransaction = ConfigurationData.Get<ShortcutTransaction>();
		UserShortcut[] array = shortcutTransaction.Preferences;
		using UserShortcutsSettingsDialog dialog = new UserShortcutsSettingsDialog(array.Select((UserShortcut s) => IconLoader.Clone(s)).ToArray());
		ColumnEditorBinder.ApplyFormLayout(dialog, this, true);
		// Both checks must pass: the dialog must return OK and its OkPressed flag must also be
		// set.
		if (dialog.ShowDialog(ResourceSource.MainWindowHandle) == DialogResult.OK && dialog.OkPressed)
		{
			shortcutTransaction.Preferences = dialog.Preferences;
			// Save runs before Reload, so the reload happens after the new preferences have been
			// saved.
			shortcutTransaction.Save();
			shortcutTransaction.Reload();
		}
		// Returns Succeeded even when the dialog is cancelled and nothing changes.
		return Result.Succeeded;
	}
}
