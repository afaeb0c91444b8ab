/*
 * Lets the user modify existing sleeves from a ribbon button. It reads the stored sleeve
 * configuration, collects the sleeve instances in the document, has the user pick target elements
 * and then shows a parameter dialog. After OK, it turns each sleeve into placements against the
 * picked elements and applies them in one transaction behind a progress dialog. A null result from
 * either lookup ends the command as Cancelled before any dialog opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
	/// <summary>
	/// Manual transaction mode means Revit opens no transaction for the command, so the changes
	/// below must run inside RunInTransaction.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal class ManualSleevesCommand : RibbonCommandBase
	{
		protected override string ButtonText => Strings.Gen_cmbManualModifySleeves;
		protected override string Tooltip => Strings.Gen_tltManualModifySleeves;

		internal static string HelpLinkUrl { get; set; }

		public override string HelpTopic => Strings.Help_MechCenterSleeves;

		public override Stream IconResource => GetIconResource("alleBexMechanical.Resources.Icons.ModifySleeves_32.png");

		/// <inheritdoc/>
		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			SleeveBuilder sleeves = new();
			UIDocument document = commandData.Application.ActiveUIDocument;
			Document revitDocument = document.Document;

			// The modifier key state is read once here and passed to PickSleeveElements as its
			// second argument.
			bool modifierPressed = ColumnEditorBinder.IsModifierKeyPressed(document);

			SleevesConfigurationData configuration = DocumentStorageExtensions.GetConfiguration<SleevesConfigurationData>(revitDocument);
			Dictionary<string, string[]> fraMaterialTypes = SleeveBuilder.GetFamilySymbolsByName(false);

			FamilyInstance[] elementsToModify = SleeveBuilder.GetSleeveInstances(revitDocument);
			if (elementsToModify == null)
			{
				return Result.Cancelled;
			}

			Element[] FraTargetPipes = SleeveBuilder.PickSleeveElements(revitDocument, modifierPressed, false);

			if (FraTargetPipes == null)
			{
				return Result.Cancelled;
			}

			ManualSleevesDialog dialog = new(revitDocument, configuration, new SleevesSettings(), fraMaterialTypes, configuration.PlacementDefinitions);
			try
			{
				dialog.LoadsDimensionsFromConfig = false;
				dialog.Tag = InternalName;
				ColumnEditorBinder.ApplyFormLayout(dialog, this, true);

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					ManualSleeveParameters manualSleeveParameters = dialog.SleeveParameters;
					// This query is lazy, and the ToArray call inside SelectMany runs it again for
					// each sleeve: 3 sleeves and 4 picked elements build 12 ElementThickness
					// objects.
					IEnumerable<ElementThickness> wrappers = FraTargetPipes.Select(e => new ElementThickness(sleeves, e));

					// All placements from every sleeve are flattened into one array, whose length
					// sets the progress maximum.
					SleevePlacement[] currentDocumentPipes = elementsToModify.SelectMany(sleeve => SleeveBuilder.GetSleevePlacements(sleeve, wrappers.ToArray(), null)).ToArray();

					try
					{
						revitDocument.RunInTransaction(Strings.Gen_prgModifyingSleeves, () =>
						{
							ProgressTrackerDialog progressForm = new ProgressTrackerDialog().WithTitle(Strings.Gen_prgModifyingSleeves).WithProgress(currentDocumentPipes.Length);
							ProgressDialogState dialogState = progressForm.Run(form =>
							{
								// The first callback counts into num, and the second only advances
								// the progress bar.
								int num = 0;
								sleeves.PlaceSleeves(revitDocument, currentDocumentPipes.ToArray(), manualSleeveParameters, () =>
								{
									num++;
								}, (p) =>
								{
									form.Increment();
								});

								string summaryFormat = Strings.Gen_lblSleevesModifyResult;

								// The first count is placements whose PlacedSleeve is
								// FamilyInstanceHolder.Instance, the second is the number of
								// modifications, e.g. "12" and "9".
								Logger.Log(string.Format(summaryFormat, currentDocumentPipes.Count(p => p.PlacedSleeve == FamilyInstanceHolder.Instance), num), StringHolder.Text);
							});
						});
					}
					catch (OperationCanceledException)
					{
						// Cancelling during the transaction ends the command here; the finally
						// block still disposes the dialog, but the selection is not cleared.
						return Result.Cancelled;
					}
				}
			}
			finally
			{
				// Runs on every exit after the dialog is created, including the Cancelled return
				// above.
				dialog?.Dispose();
			}

			// Reached both after a completed modification and when the dialog closed without OK,
			// so both report Succeeded.
			RevitExtensions.ClearSelection(ResourceSource.ActiveUIDocument.Selection);
			return Result.Succeeded;
		}
	}
}
