/*
 * Runs a Revit command that computes sleeve placements for selected elements against picked hosts,
 * then writes a report of them. It loads the document's stored sleeve configuration and stops with
 * a warning if any placement or box-out definition still reports changes. It also asks for
 * confirmation when linked models have issues. Elements are selected and hosts picked before the
 * progress dialog runs. Inside the dialog, hosts become thickness objects and placements are
 * collected per element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
#region Revit API

[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal class SleevePlacementCommand : RibbonCommandBase
{
#region Fields

/// <summary>
/// Static, so one value is shared by every instance of the command.
/// </summary>
private static string s_helpLinkUrl;

#endregion

#region Properties

internal static string HelpLinkUrl
{
get => s_helpLinkUrl;
set => s_helpLinkUrl = value;
}

public override string HelpTopic => LanguageHelper.SleevesHelpTopic;

public override Stream IconResource => IconLoader.AssemblyResourceStream(ResourceFolder.Buttons,
     "Sleeves_24x24.ico");
protected override string ButtonText => LanguageHelper.Sleeves;

protected override string Tooltip => LanguageHelper.SleevesTooltip;

#endregion

#region Methods

protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
{
var placementService = new SleeveBuilder();
var document = commandData.Application.ActiveUIDocument.Document;
var uiDocument = new UIDocument(document);

// Read before any prompt appears and passed to host picking as its modifier flag.
var isModifierKeyPressed = ColumnEditorBinder.IsModifierKeyPressed(uiDocument);

var settings = DocumentStorageExtensions.GetConfiguration<SleevesConfigurationData>(document);

var configuration = settings.PlacementDefinitions.ToArray();

// Returns Cancelled before any selection prompt if either definition list reports changes.
if (configuration.Any(x => ChangeTrackerGridExtensions.HasChanges(x)) || settings.BoxOutPlacementDefinitions.Any(x => ChangeTrackerGridExtensions.HasChanges(x)))
{
    Logger.ShowWarning(
        string.Format(LanguageHelper.SleevesConfigurationHasChanges, ResourceSource.TabName, new SleevesCommand().InternalName),
        StringHolder.Text);
    return Result.Cancelled;
}

if (settings.HasLinkedModelIssues(uiDocument.Document))
{
    if (!Logger.Confirm(LanguageHelper.SleevesPlacementConfirmation, StringHolder.Text)) return Result.Cancelled;
}

// A null result means the selection was abandoned, so the command cancels.
var systems = placementService.SelectSleeveElements(document, false);

if (systems == null) return Result.Cancelled;

var hosts = SleeveBuilder.PickSleeveElements(document, isModifierKeyPressed, false);
if (null == hosts) return Result.Cancelled;

try
{
    var results = new List<SleevePlacement>();
    var source = systems.ToArray();

    new ProgressTrackerDialog().WithTitle("Placing Sleeves...")
    .WithProgress(source.Length)
    .Run(dialog =>
    {
        // Hosts are converted once per run and invalid ones dropped, so elements are matched only
        // against valid hosts.
        var thicknesses = hosts.Select(host => new ElementThickness(placementService, host)).Where(x => x.IsValid).ToArray();
        foreach (var target in source)
        {
            // Each element yields a placement for every host that it crosses; the progress count
            // follows the selected elements.
            results.AddRange(SleeveBuilder.GetSleevePlacements(target, thicknesses, settings));
            dialog.Increment();
        }
    });

    placementService.WriteSleeveReport(document, results.ToArray(), null, InternalName, false, false);

    return Result.Succeeded;
}
catch (OperationCanceledException)
{
    // An OperationCanceledException from placement or reporting gives Cancelled; other exceptions
    // propagate after the finally block.
    return Result.Cancelled;
}
finally
{
    // Runs on every exit from the try block, and uses the shared active document rather than the
    // local uiDocument.
    RevitExtensions.ClearSelection(ResourceSource.ActiveUIDocument.Selection);
}
}

#endregion
}

#endregion
}
