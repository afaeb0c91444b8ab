using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using Microsoft.VisualBasic;
using Hangers = alleBex.Core.Revit.HangerPlacement;
using RevitDB = Autodesk.Revit.DB;
using RevitUI = Autodesk.Revit.UI;
using TalneliaScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;
using WinForms = System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// The product's numbers in one table, read by key. A key is a byte offset, so the gap to the
    /// next key gives the width of its value. Each value is the one its call site implies; a key
    /// that nothing implies is left out and reads 0. Character codes that only build text are
    /// hidden strings and are left out too.
    /// </summary>
    internal static class ConstantTable
    {
        private static readonly Dictionary<int, double> Values = new Dictionary<int, double>
        {
            // SecurityContracts/AESCrypto.cs, read as text through Label
            { 856, 8 },  // bits per key byte
            { 860, 0 }, { 864, 4 }, { 868, 0 },  // the IV length is written as a 4-byte int, then the IV
            { 872, (int)CryptoStreamMode.Write },
            { 876, 8 },
            { 880, (int)CryptoStreamMode.Read },
            { 884, 4 }, { 888, 0 }, { 892, 0 }, { 896, 0 },  // the IV length is read back the same way
            // Logger.cs
            { 904, 1 },  // the level now holds lines
            // Availability.cs
            { 940, 1 },  // always available
            // SpreadsheetDialogs.cs
            { 944, (int)WinForms.DialogResult.OK },
            { 952, 1 }, { 956, 1 }, { 972, 1 },
            { 984, 1 },  // the first sheet (1-based)
            { 988, 1 }, { 1000, 1 }, { 1004, 1 },
            { 1012, (int)TextEditStyles.DisableTextEditor },
            { 1016, (int)TextEditStyles.Standard },
            { 1020, (int)StringComparison.OrdinalIgnoreCase },
            { 69168, 1 },
            // DocumentUpdater.cs: licence protection stays on
            { 1024, 1 },
            // zaldeVo.extensions.data.cs
            { 1044, 32 },  // a GUID's 32 hex digits
            { 1088, (int)WinForms.DialogResult.Cancel },  // no host to save into
            { 1092, 1 }, { 69192, 1 },
            { 69200, (int)WinForms.CloseReason.UserClosing },
            { 69204, (int)WinForms.DialogResult.OK },
            // EventDispatcher2.cs
            { 1116, 5 }, { 1124, 1 }, { 1128, 2 }, { 1132, 3 }, { 1136, 4 }, { 1144, 1 },
            { 1152, 1 }, { 1156, 5 }, { 1164, 1 }, { 1168, 2 }, { 1172, 3 }, { 1176, 4 },
            // RibbonCommandBase.cs: the licence check stays on; IsDevelopmentMode stays off
            { 1184, 1 },  // RequiresLicenseCheck: the sign-in check runs
            { 1188, 1 },  // LogUsage: LoginCommand overrides it to off
            { 1196, (int)RevitUI.Result.Failed },
            { 1216, (int)RevitUI.Result.Failed },
            { 1220, (int)RevitUI.Result.Failed },
            { 1224, 1 },
            // ColumnEditorBinder.cs
            { 1496, 1 }, { 1504, 1 }, { 1512, 1 }, { 1516, 1 },
            { 1524, (int)WinForms.FormBorderStyle.FixedToolWindow },  // made resizable: a tool window stays one ...
            { 1528, (int)WinForms.FormBorderStyle.None },  // ... a borderless form stays borderless ...
            { 1532, (int)WinForms.FormBorderStyle.SizableToolWindow },
            { 1536, (int)WinForms.FormBorderStyle.None },
            { 1540, (int)WinForms.FormBorderStyle.Sizable },  // ... any other becomes sizable
            { 1568, (int)WinForms.FormStartPosition.Manual },  // a stored location is applied
            { 1572, (int)WinForms.FormWindowState.Maximized },
            { 1588, 1 },  // nested controls too
            // ColumnEditorBinder.ControlWiring.cs
            { 1612, 1 }, { 1616, 1 },
            // ElementVisibilityCommand.cs
            { 1876, (int)RevitUI.Result.Succeeded },
            // PowerShellScriptCommand.cs
            { 1880, (int)RevitUI.Result.Cancelled },  // the rule editor was cancelled
            { 1888, 1 },
            { 1908, 1 },  // the engine's errors are thrown and shown by the catch that follows
            { 1912, (int)RevitUI.Result.Succeeded },
            // PropertiesPanelCommand.cs
            { 2004, (int)RevitUI.Result.Succeeded },
            // Core/Revit/Utilities/PropertiesPanelProfileData.cs
            { 2024, 1 }, { 2032, 1 },
            // SketchPlaneSelectionCommand.cs
            { 2044, (int)RevitUI.Selection.ObjectType.Face },  // a work plane from a picked face
            { 2048, (int)RevitUI.Result.Cancelled },
            { 2052, (int)RevitUI.Result.Succeeded },
            // PostCommandCommand.cs
            { 2060, (int)RevitUI.Result.Succeeded },
            // AlignmentCommandBase.cs
            { 2504, (int)RevitUI.Result.Cancelled },  // a cancelled pick is not a failure
            { 2508, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Alignment },
            { 2512, 1 },
            { 2516, (int)RevitUI.Selection.ObjectType.Element },
            { 2520, (int)RevitUI.Selection.ObjectType.Element },
            { 2528, 1 },
            { 2532, (int)RevitUI.Selection.ObjectType.Edge },  // the pick is read back as an Edge
            { 2540, 1 },
            { 2552, 1 },  // shorter than the minimum: ill-defined
            { 2560, (int)Core.Revit.RunAlignment.AlignmentBasis.Edge },  // an edge is picked
            { 2564, (int)Core.Revit.RunAlignment.AlignmentBasis.ReferenceLine },  // a reference plane is picked
            { 2568, (int)RevitUI.Selection.ObjectType.Element },
            { 2572, 1 },
            { 2584, (int)Core.Revit.RunAlignment.AlignmentBasis.UserEnteredZValue },  // the entered elevation
            { 2592, (int)Core.Revit.RunAlignment.AlignmentBasis.ReferenceLine },  // the vertical reference line
            { 2616, (int)RevitUI.Result.Succeeded },
            // ParameterCopyCommandBase.cs: Axis: X 0, Y 1, Z 2; the end point is one unit along the target axis
            { 3296, 1 },
            { 3300, -1 },  // the modifier key flips the offset
            { 3304, (int)RevitUI.Result.Failed },
            { 3308, (int)RevitUI.Selection.ObjectType.Element },
            { 3312, (int)RevitUI.Result.Cancelled },
            { 3316, Math.PI / 180 },  // the last used rotation angle is in degrees; Location.Rotate takes radians
            { 3324, (int)RevitUI.Result.Succeeded },
            { 69896, 1 }, { 69900, 1 }, { 69908, 1 }, { 69912, 2 }, { 69920, 1 },
            // FlowSequenceCommand.cs
            { 3388, 1 },  // the modifier key flips the sign
            { 3392, -1 },
            { 3400, 1 },  // as ConnectedElementsCommand picks: applyFilter true, the last two false
            { 3412, (int)RevitUI.Result.Cancelled },
            { 3416, (int)RevitUI.Result.Cancelled },
            { 3420, (int)RevitUI.Result.Succeeded },
            { 3424, 1 },  // a single open end
            { 3432, 1 }, { 3444, 1 },
            { 3456, 1 },  // the first member is the seed
            { 3460, 1 }, { 69952, 100 },
            { 69928, 1 },  // the members that connect are ordered
            { 69932, Math.PI }, { 69940, 180 },  // the last used rotation angle is in degrees; RotateElements takes radians
            // ExportSheetsCommand.cs
            { 3492, 1 },  // as ConnectedElementsCommand picks
            { 3508, 1 },  // one sheet number at a time
            { 3532, 0 },  // the second prompt opens with the sheet's contents preselected: a multi-pick
            { 70004, 1 }, { 70020, 1 },
            // SpoolSheetsCommand.cs
            { 3552, (int)RevitUI.Result.Cancelled },  // nothing to create sheets from
            { 3556, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Spooling },
            { 3560, 1 },
            { 3572, (int)RevitUI.Result.Succeeded },
            // SheetRecord.cs
            { 3692, 1 },  // no views of the package to remove: the sheet number is free
            { 3708, 1 }, { 3712, 1 },  // edited packages are tracked
            { 3644, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Spooling },
            { 3652, 1 },  // one level: its own name
            { 3640, (int)RevitExtensions.FilterCondition.Equal }, { 3672, (int)RevitExtensions.FilterCondition.Equal }, { 3680, (int)RevitExtensions.FilterCondition.Equal },  // by sheet number
            { 3668, 1 },  // the loose elements of a sheet: not assemblies
            { 70052, 1 },  // each element is stamped itself, with its nested parts
            { 3664, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Spooling },
            { 3688, (int)TalneliaScope.All },
            { 3716, (int)TalneliaScope.All },
            { 3720, (int)TalneliaScope.All },
            { 70044, (int)TalneliaScope.All },
            { 70060, 1 },
            { 70068, (int)TalneliaScope.All },
            { 70072, 1 },
            { 70080, (int)TalneliaScope.All },
            { 70088, (int)TalneliaScope.All },
            { 70096, (int)TalneliaScope.All },
            { 70104, (int)TalneliaScope.All },
            { 70112, 1 },
            // SheetCreator.cs
            { 3724, 1 },
            { 3732, (int)TalneliaScope.All },
            // FilterHelpers.cs: system ids are the negative ones
            { 3852, 1 },
            // AllebexRibbonCommand.cs
            { 3864, 1 }, { 3872, 1 },
            { 3884, (int)RevitUI.Result.Cancelled },
            { 3888, (int)RevitUI.Result.Cancelled },  // nothing named, or the confirmation declined
            { 3892, (int)RevitUI.Result.Succeeded },
            { 70160, (int)RevitDB.ViewFamily.ThreeDimensional },  // View3DFactory: the 3D view type
            { 70188, 1 }, { 70196, 1 },
            // SpoolCommandBase.cs
            { 3896, 1 },
            { 3904, (int)RevitUI.Result.Cancelled },
            { 3908, (int)RevitUI.Result.Cancelled },  // no package chosen
            { 3912, (int)RevitUI.Result.Failed },
            { 3916, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Spooling },
            { 3920, 1 }, { 3924, 1 },
            { 3928, (int)RevitUI.Result.Succeeded },
            { 3944, (int)RevitUI.Result.Succeeded },
            { 3948, 1 },
            { 3952, (int)WinForms.DialogResult.OK },
            { 70220, 1 },
            { 70224, 1 /* SpoolSheetManager.SpoolUpdateAction.Created */ },
            // SpoolManagerCommand.cs
            { 4080, (int)RevitUI.Result.Cancelled },
            { 4084, 1 },
            { 4088, (int)RevitUI.Result.Succeeded },
            // AssemblyDetailView.cs
            { 70272, (int)RevitDB.ViewFamily.ThreeDimensional },
            { 4092, (int)TalneliaScope.All },
            { 4096, 1 },
            { 4112, (int)TalneliaScope.All },
            { 4120, (int)TalneliaScope.All },
            { 4136, (int)RevitDB.ViewFamily.Section },
            { 4144, (int)RevitDB.ViewFamily.Schedule },
            // SpoolSheetManager.cs
            { 4276, 1 }, { 4284, 1 }, { 4292, 1 },
            // Core/Revit/Spooling/Forms/SpoolManager_T_.cs
            { 5432, 1 }, { 5444, 1 },
            // Core/Revit/Spooling/Forms/SpoolManagerDataBase.cs
            { 5928, 1 },  // the Spool Manager tracks edited rows
            { 5908, (int)TalneliaScope.All },
            { 5916, (int)TalneliaScope.All },
            // SleeveBuilder.cs
            { 6048, (int)TalneliaScope.All },
            { 6052, (int)TalneliaScope.All },
            { 6056, (int)TalneliaScope.All },
            { 6064, (int)TalneliaScope.All },
            { 6068, 2 },  // clearance on both sides
            { 6096, 1 },
            // SleeveBuilder.Selection.cs
            { 6128, 1 },
            { 6172, 0.5 },  // the middle of the curve ...
            { 6180, 1 },  // ... as a normalized parameter
            { 6192, Math.PI * 12 },  // half a turn as ConvertToMetric gives it (x 12): against the normal the cross product has no direction, so no turn
            // SleeveBuilder.PlaceSleeves.cs
            { 6264, 2 },  // half the size
            { 6272, 2 },
            { 6296, 1 },  // a box-out needs more than one sleeve
            // Core/Revit/Sleeves/SleevePlacementDefinition.cs
            { 6440, 1 },
            // PartGeometry.cs: CalculateSize/CalculateValue take GetParameterSize's arguments: defaults false, false, 0, true
            { 6580, 1 },
            { 6592, (int)TalneliaScope.All },
            { 6604, (int)TalneliaScope.All },
            { 6616, (int)TalneliaScope.All },
            { 6628, (int)TalneliaScope.All },
            { 6640, (int)TalneliaScope.All },
            { 6652, (int)TalneliaScope.All },
            { 6664, (int)TalneliaScope.All },
            { 6676, (int)TalneliaScope.All },
            { 6696, 1 }, { 6716, 1 }, { 6736, 1 }, { 6764, 1 },
            // SleevePlacement.cs
            { 6768, 0.5 },  // between the two intersections
            // Sleeves_Normal.cs
            { 6848, (int)RevitUI.Result.Cancelled },
            { 6856, (int)RevitUI.Result.Cancelled },
            { 6860, 1 },
            { 6864, (int)WinForms.DialogResult.OK },
            { 6872, 1 }, { 6876, 2 }, { 6884, 1 },
            { 6888, (int)RevitUI.Result.Cancelled },
            { 6900, (int)RevitUI.Result.Cancelled },
            { 6904, (int)RevitUI.Result.Succeeded },
            // Core/Revit/Sleeves/Forms/SleevesConfigurationDialog.BoxOuts.cs
            { 8048, (int)TextEditStyles.Standard },
            { 8056, -1 },
            // Core/Revit/Sleeves/Forms/SleevesConfigurationDialog.cs
            { 8076, (int)TextEditStyles.Standard },
            // 8080 and 8084 stay 0: a family lookup that takes inactive families groups every
            // family of the model by the sleeve component, and one without it is a null key.
            // SelectionFilterEditButton.cs
            { 8172, 1 },  // the edit button's filter is embedded in its form
            { 8176, 1 },
            // SelectionFilterCommand.cs
            { 8184, 1 }, { 8188, 1 },
            { 8192, (int)RevitUI.Result.Succeeded },
            { 8196, (int)RevitUI.Result.Failed },  // no filter of that name
            { 8200, (int)Core.Revit.SelectionFilter.SelectionFilterAction.Select },  // the fallback action: select
            { 8204, (int)RevitUI.Result.Succeeded },
            // Core/Revit/SelectionFilter/Forms/SelectionFilterDesigner_cf.cs
            { 9908, 1 },  // visible operations only
            { 9916, (int)TalneliaScope.All },
            { 9976, 1 },  // category nodes are not edited
            { 9988, 1 }, { 9996, 1 }, { 10004, 1 },  // the add buttons act on the root itself
            { 10012, 1 }, { 10020, 1 },  // the convert buttons act on the focused group itself
            // RenumberCommand.cs
            { 10840, (int)RevitUI.Result.Succeeded },
            // RenumberCommand2.cs: 10968/10972/10976, how many unmatched labels the message names, are not implied: it names none
            { 10880, 1 },
            { 10884, (int)TextEditStyles.DisableTextEditor },
            { 10888, 2 },
            { 10900, (int)Core.Revit.Renumber.RenumberCollectionMode.BySpool },  // the grouped modes reload per group
            { 10908, (int)Core.Revit.Renumber.RenumberCollectionMode.ByService },
            { 10924, (int)Core.Revit.UI.Forms.ProgressDialogState.Finished },  // renumbered only when the progress finished
            { 10936, (int)Core.Revit.Renumber.RenumberCollectionMode.BySpool },
            { 10956, 1 }, { 10980, 1 },
            { 10984, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 71708, 1 }, { 71712, 1 }, { 71716, 2 },
            { 71724, (int)TalneliaScope.All },
            { 71728, 1 },
            { 71732, (int)TalneliaScope.All },
            { 71736, 1 },
            { 71744, (int)TalneliaScope.All },
            { 71748, (int)TalneliaScope.All },
            { 71760, (int)Core.Revit.Renumber.RenumberOrderMode.BySelection },
            { 71764, (int)Core.Revit.Renumber.RenumberOrderMode.ByRun },
            { 71784, (int)Mode001.Succeded },
            // FamilyTypeEditor.cs
            { 12184, 1 },
            // ColumnGridBinder.Binding.cs
            { 12548, (int)global::DevExpress.Utils.HorzAlignment.Far },  // values and their headers right-aligned
            { 12552, (int)global::DevExpress.Utils.HorzAlignment.Far },
            { 12604, 1 },  // a locked row cancels the edit
            { 12620, 1 }, { 12624, 2 }, { 12632, 1 }, { 12636, 1 },
            // ViewBuilderBase.cs
            { 13880, 2 },  // the centre of the box
            { 13888, 2 },
            { 13908, (int)TalneliaScope.All },
            { 13920, 1 },
            { 13952, 1 },  // collected with the crop box off, then on
            { 13956, 0.5 },  // the centre of the crop box
            { 13968, 4 },  // a rectangular outline
            { 13972, 2 }, { 13980, 1 }, { 13988, 2 }, { 72152, 0.5 }, { 72176, 0.5 }, { 72184, 0.5 },
            { 72200, 1 },
            // SpecificationSchedule.cs
            { 14028, 1 },
            // SectionViewCreator.cs
            { 14032, (int)TalneliaScope.All },
            { 14052, (int)TalneliaScope.All },
            { 14064, (int)RevitDB.ViewFamily.Section },
            // TransformedBox.cs
            { 14068, 0.5 },  // the centre
            // SheetSetPrinter.cs
            { 14132, (int)RevitDB.PrintRange.Select },
            { 14108, 1 },
            { 14112, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 14120, 1 },
            { 14124, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 14136, 1 },
            { 14140, (int)TextEditStyles.Standard },  // a new set name can be typed
            { 14144, 1 },
            // PlacementViewBase.cs
            { 14184, 1 },
            { 14192, (int)TalneliaScope.All },
            { 14196, (int)RevitDB.StorageType.String },  // the value is read as text
            { 14216, (int)TalneliaScope.All },
            { 14220, (int)TalneliaScope.All },
            { 14224, (int)TalneliaScope.All },
            { 14232, (int)TalneliaScope.All },
            { 14236, (int)TalneliaScope.All },
            { 14244, (int)TalneliaScope.All },
            { 14248, (int)TalneliaScope.All },
            { 14260, (int)TalneliaScope.All },
            { 14264, (int)RevitDB.StorageType.String },
            { 14268, (int)TalneliaScope.All },
            // alleBex.cs
            { 14516, 1 }, { 14524, 1 },
            { 14528, (int)RevitUI.Result.Succeeded },
            { 14536, (int)WinForms.DialogResult.OK },
            { 14540, 4 }, { 14548, 1 }, { 14552, 2 }, { 14556, 3 }, { 14560, 5 }, { 14568, 1 },
            { 14572, 2 }, { 14576, 3 }, { 14580, 4 }, { 14584, 1 }, { 14596, 1 },
            { 14600, (int)WinForms.DialogResult.OK },
            { 14604, (int)RevitUI.Result.Cancelled },
            { 14612, 1 },
            { 14616, (int)RevitUI.Result.Succeeded },
            // ConnectorJoinCommand.cs
            { 15228, 1 }, { 15260, 1 }, { 15268, 0.5 }, { 15276, 1 }, { 15280, 6 }, { 15288, 1 },
            { 15292, 2 }, { 15296, 3 }, { 15300, 4 }, { 15304, 5 },
            { 15312, 2 },  // a two-ended owner
            { 72452, 1 },
            { 72468, 1 },  // preferred owners first
            { 72472, 1 },  // owners without connectors last
            { 72480, 1 }, { 72500, 1 },
            { 72504, 0.020833333333333332 },
            { 72520, 0.5 },
            // ScheduleItem.cs
            { 15628, 4 }, { 15636, 1 }, { 15640, 2 }, { 15644, 3 }, { 15648, 1 }, { 15652, 0.1 },
            { 15660, 0.1 },
            // TrimConnectorsCommand.cs: StepOutcome: Completed 0, Skipped 1, Aborted 2
            { 15848, 1 }, { 15860, 2 }, { 15864, 1 }, { 15868, 1 }, { 15872, 2 }, { 15876, 1 },
            { 15880, 1 },
            { 15888, (int)RevitUI.Result.Succeeded },
            { 72620, 2 },  // a run's two end connectors, ids 0 and 1 (taps come after)
            { 72628, 1 }, { 72640, 1 },
            { 72644, (int)RevitUI.Selection.ObjectType.Element },
            { 72648, 1 },
            { 72656, 2 },  // declined: aborted
            { 72660, 1 },  // no connector picked: pick again
            { 72664, 1 },
            // FabricationJoiner.cs
            { 15904, 1 }, { 15912, 1 },
            { 15920, 1 },  // shouldContinue starts true and is and-ed with each pair
            { 15928, 1 },  // the size prompt was answered
            { 15932, 1 },
            { 15948, 1 },  // Retry: retries = 1 (its default)
            { 15968, 1 }, { 15980, 1 },
            { 15984, 1 },  // includeBoth defaults to true
            { 15996, 1 }, { 16000, 1 },
            { 16012, 1 },  // GetEndPoint(1)
            { 16016, 0.020833333333333332 },  // a curve end within 1/4 in of the connector is that connector's end
            { 16024, 1 }, { 16028, 1 }, { 16036, 1 },
            { 16068, 1 },  // bank B carries the non-default flag, so GetBankNodes gives an item the other bank
            { 16100, 2 },
            { 16108, (int)RevitDB.ConnectorProfileType.Rectangular },  // the shapes with a width and a height
            { 16112, 1 },
            { 16116, (int)RevitDB.ConnectorProfileType.Oval },
            { 16136, Math.PI / 4 },  // the angle window [0, 45 degrees]: nearer in line than square, width and height are kept
            { 16144, 1 }, { 72672, 0.1 }, { 72692, 1 }, { 72700, 1 },
            { 72712, 1 },  // two or more matches with one partner
            { 72720, 1 }, { 72724, 1 },
            { 72732, 0.1 }, { 72744, 0.1 }, { 72752, 0.1 }, { 72760, 0.1 }, { 72768, 0.1 }, { 72780, 1 },
            { 72792, 1 },  // the fitting's two connectors
            { 72800, 1 }, { 72816, 1 }, { 72824, 1 }, { 72868, 1 },
            { 73040, 1 },  // next index must stay below the upper bound
            { 73044, 1 }, { 73048, 1 }, { 73092, 1 },
            { 73100, 2 },  // a straight part has two connectors
            { 73104, (int)RevitDB.BuiltInParameter.FABRICATION_PART_LENGTH },
            // FabricationConnectorBase.cs
            { 16244, 1 }, { 16280, 1 }, { 16284, 1 }, { 16292, 1 }, { 16296, 1 }, { 16308, 1 },
            { 16316, 1 }, { 16320, 1 },
            { 16340, 1 },  // a single candidate
            { 16356, 1 }, { 16364, 1 },
            { 16372, (int)RevitUI.Selection.ObjectType.Face },
            { 16376, 1 },
            { 16384, (int)Core.Revit.Settings.SelectionConfigurationFeatures.Connectors },
            { 16388, (int)RevitUI.Selection.ObjectType.Element },
            { 16392, 1 }, { 16400, 1 }, { 16404, 1 },
            { 16416, -1 },  // IsProfileMatch: the shapes from Invalid (-1) run 0 to 3
            { 16424, 1 }, { 16428, 1 }, { 16432, 1 },  // round, rectangular and oval profiles; an invalid one matches nothing
            { 16436, 1 },  // the base adds no rule of its own
            { 16492, 1 },
            { 16496, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 16500, 1 },
            // Core/Revit/Integration/Forms/DataProfilesConfiguration.cs
            { 17788, (int)TextEditStyles.DisableTextEditor },  // the script is edited through the button
            // FamilyBrowserStartup.cs
            { 19288, 1 }, { 19296, 1 },
            { 19300, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 19308, 1 },  // a family with no category folder is a library problem
            { 19316, 1 },  // so is a family file that could not be loaded
            { 19328, 1 },
            // DetachCalculator.cs: the thickness factors (20148, 20156, 21136 ... 74356) are not implied: at 0 the thickness drops out
            { 19812, 1 },  // detach type 1
            { 19816, 2 }, { 19820, 3 }, { 19824, 4 },
            { 19828, 1 },  // loop step
            { 19840, (int)TalneliaScope.All },
            { 19852, (int)TalneliaScope.All },
            { 19864, (int)TalneliaScope.All },
            { 19876, (int)TalneliaScope.All },
            { 19888, (int)TalneliaScope.All },
            { 19896, (int)TalneliaScope.All },
            { 19904, (int)TalneliaScope.All },
            { 19912, (int)TalneliaScope.All },
            { 19920, (int)TalneliaScope.All },
            { 19928, (int)TalneliaScope.All },
            { 19936, (int)TalneliaScope.All },
            { 19944, (int)TalneliaScope.All },
            { 19956, (int)TalneliaScope.All },
            { 19968, (int)TalneliaScope.All },
            { 19980, (int)TalneliaScope.All },
            { 19984, 1 },  // seed of the & fold: true only if every write succeeds
            { 19992, (int)TalneliaScope.All },
            { 20000, (int)TalneliaScope.All },
            { 20008, (int)TalneliaScope.All },
            { 20016, (int)TalneliaScope.All },
            { 20024, (int)TalneliaScope.All },
            { 20032, (int)TalneliaScope.All },
            { 20036, 4 }, { 20044, 1 }, { 20048, 2 }, { 20060, 3 },
            { 20076, (int)TalneliaScope.All },
            { 20088, (int)TalneliaScope.All },
            { 20100, (int)TalneliaScope.All },
            { 20112, (int)TalneliaScope.All },
            { 20124, (int)TalneliaScope.All },
            { 20136, (int)TalneliaScope.All },
            { 20144, (int)TalneliaScope.All },
            { 20164, 3 },  // one span per column: three tops
            { 20176, 1 },  // second flag row
            { 20180, 1 }, { 20184, 3 }, { 20192, 1 }, { 20196, 2 }, { 20200, 1 },
            { 20212, (int)TalneliaScope.All },
            { 20216, 1 },
            { 20224, (int)TalneliaScope.All },
            { 20228, 2 },
            { 20236, (int)TalneliaScope.All },
            { 20248, (int)TalneliaScope.All },
            { 20252, 1 },
            { 20260, (int)TalneliaScope.All },
            { 20264, 2 },
            { 20272, (int)TalneliaScope.All },
            { 20280, (int)TalneliaScope.All },
            { 20288, (int)TalneliaScope.All },
            { 20296, (int)TalneliaScope.All },
            { 20300, 6 }, { 20308, 1 }, { 20312, 2 }, { 20316, 3 }, { 20320, 4 }, { 20332, 5 },
            { 20348, (int)TalneliaScope.All },
            { 20360, (int)TalneliaScope.All },
            { 20372, (int)TalneliaScope.All },
            { 20384, (int)TalneliaScope.All },
            { 20396, (int)TalneliaScope.All },
            { 20408, (int)TalneliaScope.All },
            { 20420, (int)TalneliaScope.All },
            { 20432, (int)TalneliaScope.All },
            { 20440, (int)TalneliaScope.All },
            { 20444, 3 },  // T3DetachParams: 3 rows of 3
            { 20452, 3 },
            { 20464, (int)TalneliaScope.All },
            { 20468, 1 }, { 20472, 3 }, { 20476, 1 }, { 20480, 3 }, { 20488, 3 }, { 20496, 1 },
            { 20500, 2 }, { 20504, 1 },
            { 20516, (int)TalneliaScope.All },
            { 20520, 1 },
            { 20528, (int)TalneliaScope.All },
            { 20532, 2 },
            { 20540, (int)TalneliaScope.All },
            { 20552, (int)TalneliaScope.All },
            { 20556, 1 },
            { 20564, (int)TalneliaScope.All },
            { 20568, 2 },
            { 20576, (int)TalneliaScope.All },
            { 20584, (int)TalneliaScope.All },
            { 20592, (int)TalneliaScope.All },
            { 20600, (int)TalneliaScope.All },
            { 20604, 8 }, { 20612, 1 }, { 20616, 2 }, { 20620, 3 }, { 20624, 4 }, { 20628, 5 },
            { 20632, 6 }, { 20644, 7 },
            { 20660, (int)TalneliaScope.All },
            { 20672, (int)TalneliaScope.All },
            { 20684, (int)TalneliaScope.All },
            { 20696, (int)TalneliaScope.All },
            { 20708, (int)TalneliaScope.All },
            { 20720, (int)TalneliaScope.All },
            { 20732, (int)TalneliaScope.All },
            { 20744, (int)TalneliaScope.All },
            { 20756, (int)TalneliaScope.All },
            { 20768, (int)TalneliaScope.All },
            { 20776, (int)TalneliaScope.All },
            { 20780, 3 },  // T4DetachParams: 3 rows of 4
            { 20788, 4 },
            { 20800, (int)TalneliaScope.All },
            { 20804, 1 }, { 20808, 4 }, { 20812, 1 }, { 20816, 3 }, { 20824, 3 }, { 20832, 1 },
            { 20836, 2 }, { 20840, 1 },
            { 20852, (int)TalneliaScope.All },
            { 20856, 1 },
            { 20864, (int)TalneliaScope.All },
            { 20868, 2 },
            { 20876, (int)TalneliaScope.All },
            { 20888, (int)TalneliaScope.All },
            { 20892, 1 },
            { 20900, (int)TalneliaScope.All },
            { 20904, 2 },
            { 20912, (int)TalneliaScope.All },
            { 20920, (int)TalneliaScope.All },
            { 20928, (int)TalneliaScope.All },
            { 20936, (int)TalneliaScope.All },
            { 20940, 10 }, { 20948, 1 }, { 20952, 2 }, { 20956, 3 }, { 20960, 4 }, { 20964, 5 },
            { 20968, 6 }, { 20972, 7 }, { 20976, 8 }, { 20988, 9 },
            { 21012, (int)TalneliaScope.All },
            { 21024, (int)TalneliaScope.All },
            { 21028, 1 },  // sides 1..3, the middle one (2) read only with hasMiddle
            { 21032, 2 },
            { 21044, (int)TalneliaScope.All },
            { 21052, (int)TalneliaScope.All },
            { 21060, (int)TalneliaScope.All },
            { 21068, (int)TalneliaScope.All },
            { 21072, 1 }, { 21076, 3 }, { 21080, 1 },
            { 21092, (int)TalneliaScope.All },
            { 21112, (int)TalneliaScope.All },
            { 21120, (int)TalneliaScope.All },
            { 21128, (int)TalneliaScope.All },
            { 21132, 1 }, { 21168, 2 }, { 21176, 3 }, { 21184, 1 }, { 21188, 2 }, { 21192, 1 },
            { 21196, 3 }, { 21204, 1 }, { 21208, 2 }, { 21212, 3 }, { 21220, 1 }, { 21224, 2 },
            { 21228, 3 }, { 21236, 1 }, { 21240, 2 }, { 21244, 3 }, { 21252, 3 }, { 21260, 1 },
            { 21264, 2 }, { 21268, 1 }, { 21272, 3 }, { 21280, 1 }, { 21284, 2 }, { 21288, 2 },
            { 21292, 3 }, { 21300, 1 }, { 21304, 2 }, { 21308, 3 }, { 21316, 4 }, { 21324, 1 },
            { 21328, 2 }, { 21332, 3 }, { 21336, 1 }, { 21340, 4 }, { 21348, 1 }, { 21352, 2 },
            { 21356, 3 }, { 21360, 2 }, { 21364, 4 }, { 21372, 1 }, { 21376, 2 }, { 21380, 3 },
            { 73876, (int)TalneliaScope.All },
            { 73884, (int)TalneliaScope.All },
            { 73896, (int)TalneliaScope.All },
            { 73908, 1 }, { 73916, 1 },
            { 73928, (int)TalneliaScope.All },
            { 73940, (int)TalneliaScope.All },
            { 73948, 2 },  // (!f0 && !f2): the only pair that leaves every later pattern reachable
            { 73964, 1 }, { 73968, 2 }, { 73984, 1 }, { 73988, 2 }, { 74004, 1 }, { 74008, 2 },
            { 74024, 1 }, { 74028, 2 }, { 74044, 1 }, { 74048, 2 }, { 74072, 1 }, { 74076, 2 },
            { 74084, 1 }, { 74088, 2 },
            { 74100, (int)TalneliaScope.All },
            { 74112, (int)TalneliaScope.All },
            { 74120, 1 }, { 74124, 2 }, { 74128, 3 },
            { 74136, 3 },  // (!f0 && !f3): all clear but the cover flag; later patterns stay reachable
            { 74152, 2 }, { 74156, 3 }, { 74172, 1 }, { 74176, 2 }, { 74180, 3 }, { 74196, 1 },
            { 74200, 2 }, { 74204, 3 }, { 74220, 1 }, { 74224, 3 }, { 74240, 1 }, { 74244, 2 },
            { 74248, 3 }, { 74264, 1 }, { 74268, 2 }, { 74272, 3 }, { 74288, 1 }, { 74292, 2 },
            { 74296, 3 }, { 74312, 1 }, { 74316, 2 }, { 74320, 3 }, { 74336, 1 }, { 74340, 2 },
            { 74344, 3 }, { 74368, 1 }, { 74372, 2 }, { 74376, 3 },
            // RevitDockablePanelBase.cs
            { 22108, 1 },
            // Core/Revit/Framework/ApplicationBase.cs: the EULA and sign-in calls keep their checks: 22132, 22140, 22144 stay 0
            { 22116, (int)Environment.SpecialFolder.ApplicationData },  // per-user storage
            { 22124, 1 /* ApplicationBase.Languages.English */ },
            { 22128, 2 /* ApplicationBase.Languages.French */ },
            { 22136, (int)RevitUI.Result.Cancelled },  // agreement refused
            { 22152, 1 },  // suppressible, as ParameterSyncApplication shows its notices
            { 22156, (int)SuppressibleMessageBox.MessageIconKind.Error },
            { 22160, 1 },
            { 22164, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 22168, 1 },
            { 22172, (int)SuppressibleMessageBox.MessageIconKind.Warning },
            { 22176, 2 },
            { 22184, (int)DocumentState.Opened },
            { 22188, 1 },
            { 22192, (int)DocumentState.Created },
            { 22196, 1 },  // Retry: retries = 1
            { 22212, (int)RevitUI.Result.Failed },
            { 22216, 1 },  // shown once it has items
            { 22224, 1 },
            { 22228, (int)RevitUI.Result.Failed },
            { 22232, 2 },
            { 22240, (int)DocumentState.Opened },
            { 22244, 1 },
            { 22248, (int)DocumentState.Created },
            { 22252, 2 },
            { 22260, (int)DocumentState.Opened },
            { 22264, 1 },
            { 22268, (int)DocumentState.Created },
            { 22284, (int)RevitUI.Result.Succeeded },
            { 22288, (int)RevitUI.Result.Succeeded },
            { 22296, 1 },
            { 22304, (int)DocumentState.Opened },
            { 22336, (int)WinForms.MessageBoxButtons.YesNo },
            { 22340, (int)WinForms.MessageBoxIcon.Question },
            { 22344, (int)WinForms.DialogResult.Yes },
            { 22348, (int)WinForms.MessageBoxButtons.OK },
            { 22352, (int)WinForms.MessageBoxIcon.Information },
            { 22356, (int)WinForms.MessageBoxButtons.OK },
            { 22360, (int)WinForms.MessageBoxIcon.Warning },
            { 22364, (int)WinForms.MessageBoxButtons.OK },
            { 22368, (int)WinForms.MessageBoxIcon.Error },
            { 22376, (int)StringComparison.OrdinalIgnoreCase },
            { 22380, (int)StringComparison.OrdinalIgnoreCase },
            { 22384, (int)StringComparison.OrdinalIgnoreCase },
            { 22388, 0 /* ApplicationBase.Languages.AutoDetect */ },
            { 22392, 1 /* ApplicationBase.Languages.English */ },
            { 22396, 2 /* ApplicationBase.Languages.French */ },
            { 74548, 1 }, { 74580, 1 },
            { 74588, 1 },  // a match on the first two prefixes falls through to here
            { 74592, 1 },
            // RibbonExtensions.cs
            { 74608, (int)Autodesk.Windows.RibbonItemSize.Large },
            { 22412, 1 }, { 22428, 3 }, { 22436, 1 }, { 22440, 2 },
            { 22444, 2 },  // two non-empty groups make a stacked pair
            { 22456, 1 },  // more than one command makes a pulldown
            { 22464, 1 },
            { 22468, 5 },  // a specific culture name such as fr-FR ...
            { 22472, 2 },
            { 22484, 2 },  // ... becomes its two-letter neutral culture
            { 22504, 1 },
            // Macro_Execution.cs
            { 22524, 1 },
            { 74612, (int)RevitDB.Macros.MacroStatus.Success },  // only built modules offer their macros
            // Core/Revit/Points/Forms/PointManager.Designer.cs
            { 25036, 1 },  // as LocationBreakDownManager creates its manager grid
            { 25040, 1 }, { 25044, 1 },
            // Core/Revit/Points/Forms/PointManager.EventHandlers.cs
            { 25424, (int)Core.Revit.Points.RevitFamilyHelper.CollectionScope.SelectAll },  // the whole scope: the drawing export is offered
            { 25428, 1 }, { 25452, 1 },  // the exports report pending changes before they stop
            { 25432, 1 },
            { 25436, (int)SuppressibleMessageBox.MessageIconKind.Information },
            { 25440, 1 }, { 25456, 1 },
            { 25460, (int)SuppressibleMessageBox.MessageIconKind.Information },
            { 25464, 2 },  // the row after the header (1-based)
            { 25472, 1 },
            { 25484, 1 },  // the workbook is closed once saved, as LocationBreakDownManager closes its own
            // ViewGridCommand.cs: the face planes' offsets and the arrow heads' sizes (75248 ... 75332) are not implied: at 0 an arrow head's lines have no length
            { 26124, 360 },  // hue span in degrees (HsvToRgb)
            { 26136, 100 }, { 26156, 360 }, { 26168, 100 },
            { 26204, 1 },  // full saturation and brightness
            { 26212, 1 },
            { 26220, 255 },  // opaque
            { 75244, 1 },
            { 75272, 1 },  // the arrow sits at the line's end
            { 75340, 100 }, { 75392, 100 },
            // ConnectivityAnalyzer.Lines.cs
            { 26336, 1 }, { 26340, -2 }, { 26368, 1 }, { 26372, 1 }, { 26400, 1 },
            { 26352, Math.PI / 2 * 12 },  // a quarter turn as ConvertToMetric gives it (x 12): a seed connector faces the reference connector's way or the other
            // ConnectivityAnalyzer.Runs.cs
            { 26408, 1 }, { 26428, 1 }, { 26436, 1 }, { 26448, 1 }, { 26452, 1 }, { 26460, 1 },
            { 26464, 1 }, { 26476, 1 }, { 26484, 1 }, { 26492, 1 }, { 26516, 1 },
            { 26420, 1 },  // a lone selected part is taken when it has one line (a straight); a lone fitting has no end connector in its group
            // ConnectivityAnalyzer.Geometry.cs
            { 26656, 1 }, { 26664, 1 },
            { 26668, 1 },  // an endpoint lies on the other line
            { 26672, -2 },  // iterator before GetEnumerator
            { 26684, 1 }, { 26704, 1 }, { 26708, 1 }, { 26716, 1 }, { 26732, 2 },
            // RunPathFinder.cs: 26836, the step of StepBack, is not implied: at 0 StepBack cannot leave a run
            { 26788, 1 }, { 26792, 1 }, { 26796, 1 }, { 26800, 1 }, { 26808, 1 }, { 26812, 1 },
            { 26816, 1 }, { 26848, 1 },
            { 26884, 1 },  // the first-call flag starts set
            { 75796, 1 },
            // ElementCluster.cs: GetWidth/GetHeight take GetParameterSize's arguments: false, false, 0, true
            { 27056, 1 },
            { 27060, 2 },  // halved
            { 27084, 1 }, { 27088, 2 },
            // LorbenixClient.cs
            { 27516, 100 },  // page size, as in the worked example
            { 27524, (int)global::System.Net.HttpStatusCode.NotFound },  // a missing project is not an error
            { 27532, 5 }, { 27540, 1 }, { 27544, 2 }, { 27548, 3 }, { 27552, 4 }, { 27560, 1 },
            // Reporting.DbScriptHost.DevExpress.cs
            { 28312, 1 },  // one state, left at its default: Closed
            { 28316, 1 }, { 28328, 1 }, { 75888, 1 }, { 75896, 1 },
            // AboutCommand.cs
            { 29824, 1 }, { 29832, 1 },
            { 29836, (int)RevitUI.Result.Succeeded },
            { 29840, 5 }, { 29848, 1 }, { 29852, 2 }, { 29856, 3 }, { 29860, 4 }, { 29864, 1 },
            // SupportCommand.cs
            { 29872, 1 },
            { 29876, (int)RevitUI.Result.Succeeded },
            // HelpCommand2.cs
            { 29880, 1 },
            { 29884, (int)RevitUI.Result.Succeeded },
            // IdeasCommand.cs
            { 29888, 1 },
            { 29892, (int)RevitUI.Result.Succeeded },
            // LoginCommand.cs
            { 29896, 1 },
            { 29908, (int)RevitUI.Result.Succeeded },
            // StartupApplication.cs: 76216/76220, the configuration form's step and number of passes, are not implied: at 0 it is never shown
            { 29972, 1 },  // Initialize marks the status as read; the callback below clears it
            { 29988, 1 },
            { 29996, (int)DocumentState.Opened },
            { 30000, 1 },
            { 30012, 1 },  // the hook started
            { 76192, 1 },  // Retry: retries = 1
            { 76212, 1 },  // the loop ends after one logged error
            { 76216, 1 },
            // LorbenixSession.cs: sign-in: the Cognito stand-in refuses, so nothing here can pass it
            { 30116, 1 },  // Retry: retries = 1
            { 30124, 1 },
            { 30148, 3 },  // the three machine identifiers
            { 30152, 0 },  // the machine key is the Base64 of an MD5 hash (24 characters)
            { 30156, 22 }, // without its "==" padding: Substring(0, 22)
            { 76248, 0 },  // each identifier's hash, the same way
            { 76252, 22 },
            { 30188, 6 },  // fields 0 to 5 are read from the cache
            { 30192, 1 },
            { 76304, 1 },  // QueryFlag(SignInFeature, true) must stay true, or sign-in is refused
            { 76308, 1 },
            { 76312, 1 },  // reached only after a successful sign-in
            // FamilyPlacementCommand.cs
            { 31476, (int)RevitUI.Result.Succeeded },
            // SheetViewPlacer.cs
            { 31772, 2 },  // the sheet centre
            { 31780, 2 }, { 76488, 1 },
            // OverallLayoutPlanOverride.cs: compass sides look toward -Y from the north and -X from the east, so an isometric corner looks down from that corner; unit vectors
            { 31804, (int)RevitDB.ElementTypeGroup.ViewTypeFloorPlan },
            { 31808, 1 },  // crop box on
            { 31812, 1 },
            { 31820, 3.141592653589793 },  // past half a turn ...
            { 31828, 6.283185307179586 },  // ... turn back a full one
            { 31836, (int)RevitDB.ElementTypeGroup.ViewType3D },
            { 31840, -0.5773502691896258 },
            { 31848, -0.5773502691896258 },
            { 31856, -0.5773502691896258 },
            { 31864, -0.4082482904638631 },
            { 31872, -0.4082482904638631 },
            { 31880, 0.8164965809277261 },
            { 31888, 0.5773502691896258 },
            { 31896, -0.5773502691896258 },
            { 31904, -0.5773502691896258 },
            { 31912, 0.4082482904638631 },
            { 31920, -0.4082482904638631 },
            { 31928, 0.8164965809277261 },
            { 31936, -0.5773502691896258 },
            { 31944, 0.5773502691896258 },
            { 31952, -0.5773502691896258 },
            { 31960, -0.4082482904638631 },
            { 31968, 0.4082482904638631 },
            { 31976, 0.8164965809277261 },
            { 31984, 0.5773502691896258 },
            { 31992, 0.5773502691896258 },
            { 32000, -0.5773502691896258 },
            { 32008, 0.4082482904638631 },
            { 32016, 0.4082482904638631 },
            { 32024, 0.8164965809277261 },
            // SheetCreator2.cs
            { 76496, (int)RevitDB.ViewFamily.ThreeDimensional },
            { 32080, 1 },
            { 32108, -1 },  // LastIndexOf: not found
            { 32112, (int)TalneliaScope.All },
            { 32120, 1 },
            { 32128, (int)TalneliaScope.All },
            { 32136, 1 },  // an existing view is found by its exact name
            { 76508, (int)TalneliaScope.All },
            // AssignLocationCommand.cs
            { 32152, 1 }, { 32168, 1 },
            { 32176, 1 },  // the pick prompt ends with the Esc hint, as by default
            { 32200, 1 },  // every element but model text
            { 76528, 1 },  // a containment ratio of 1 or more leaves no slack
            { 76544, 1 },  // the location box's solid counts even where it is not shown
            { 76548, 1 },  // the part of the volume not contained
            { 76556, (int)RevitDB.BuiltInCategory.OST_GenericModel },  // location boxes are generic models
            // Core/Revit/LocationArea/Forms/LocationConfiguration.Designer.cs: the status grid keeps
            // its grid states and its revert button, as GridBinder.Bind's defaults
            { 33192, 1 }, { 33200, 1 },
            // LocationAreaData.cs
            { 32468, 1 },  // location rows track their changes
            // alleBex.Tool.HangerPlacement.cs
            { 33940, (int)WinForms.DialogResult.OK },
            { 33944, (int)RevitUI.Result.Cancelled },
            { 33948, (int)RevitUI.Result.Failed },
            { 33952, 1 },
            { 33960, (int)Core.Revit.Settings.SelectionConfigurationFeatures.HangerPlacement },
            { 33964, (int)RevitUI.Result.Succeeded },
            { 76764, 1 },
            { 76776, (int)RevitUI.Result.Failed },
            { 76792, 1 },
            { 76804, 1 },  // the first element sets the reference point
            // HangerPlacementBase.cs
            { 33976, 1 },  // rod 0 pairs with rod 1, every other rod with rod 0
            { 33980, 1 },  // a single rod at the run origin
            { 33992, 1 },
            { 34000, -1 },  // "every rod"
            { 34004, 1 }, { 34040, 1 },
            { 34056, 1 },  // the level above
            { 34064, 1 }, { 34068, 1 }, { 34076, 1 }, { 34104, 1 }, { 34844, 1 },
            { 76808, (int)TalneliaScope.All },
            // AutomaticHangerPlacement.BodgedOffsets.cs
            { 34540, 1 },  // the recursion always passes forceUpward true
            { 34552, 1 },
            { 34688, 2 },  // half the element size
            { 34696, 1 }, { 76884, 1 },
            { 34772, double.MaxValue },  // no hit yet: any hit is closer
            { 34808, double.MaxValue / 2 },  // still above this: no hit lowered the movement
            // FamilyTrapezeHanger.cs
            { 34892, 1 },
            { 34900, 1 },  // a symbol exists: placement can go ahead
            { 34908, (int)RevitDB.Structure.StructuralType.NonStructural },  // a hanger is placed as a plain family instance
            { 34928, 1 },  // the previous rod
            { 34936, (int)TalneliaScope.All },
            { 34940, 1 }, { 34948, 1 }, { 34952, 2 }, { 34956, 3 }, { 34964, 1 }, { 34968, 2 },
            { 34972, 3 },
            { 34988, 2 },  // GetSegmentVector reads a neighbour
            { 35020, (int)TalneliaScope.All },
            { 35036, (int)TalneliaScope.All },
            { 35052, (int)TalneliaScope.All },
            { 35056, (int)Hangers.TrapezeHangerAttachment.BeamClamp },  // one flag per attachment kind
            { 35064, (int)TalneliaScope.All },
            { 35068, (int)Hangers.TrapezeHangerAttachment.BlueBanger },
            { 35076, (int)TalneliaScope.All },
            { 35080, (int)Hangers.TrapezeHangerAttachment.Embed },
            { 35088, (int)TalneliaScope.All },
            { 35092, (int)Hangers.TrapezeHangerAttachment.RodCoupling },
            { 35100, (int)TalneliaScope.All },
            { 35260, (int)TalneliaScope.All },
            { 35264, (int)Hangers.ContentToBearer.AboveBearer },  // content resting on the bearer raises the point by the strut depth
            { 35272, 0.875 },  // strut depths in inches, as in the worked example (1 5/8 -> 1.625)
            { 35280, 2.4375 }, { 35288, 3.25 }, { 35296, 1.625 },
            { 35304, (int)Hangers.StrutType.BackToBack },  // the doubled kind
            { 35308, 2 },
            { 35340, (int)TalneliaScope.All },
            { 35368, (int)TalneliaScope.All },
            { 35384, (int)TalneliaScope.All },
            { 35396, (int)TalneliaScope.All },
            { 35400, (int)Hangers.TrapezeHangerStrutSize.Size_7_8 },  // one flag per size option
            { 35408, (int)TalneliaScope.All },
            { 35412, (int)Hangers.TrapezeHangerStrutSize.Size_1_5_8 },
            { 35420, (int)TalneliaScope.All },
            { 35424, (int)Hangers.TrapezeHangerStrutSize.Size_2_7_16 },
            { 35432, (int)TalneliaScope.All },
            { 35436, (int)Hangers.TrapezeHangerStrutSize.Size_3_1_4 },
            { 35444, (int)TalneliaScope.All },
            { 35448, (int)Hangers.StrutType.Inverted },  // two flags; Up sets neither
            { 35456, (int)TalneliaScope.All },
            { 35460, (int)Hangers.StrutType.BackToBack },
            { 35468, (int)TalneliaScope.All },
            { 35472, (int)Hangers.HardwareSize.Size_1_4 },
            { 35480, (int)TalneliaScope.All },
            { 35484, (int)Hangers.HardwareSize.Size_3_8 },
            { 35492, (int)TalneliaScope.All },
            { 35496, (int)Hangers.HardwareSize.Size_1_2 },
            { 35504, (int)TalneliaScope.All },
            { 35508, 2 },
            { 76920, 1 },  // the first rod pairs with the second
            // ClashHighlighter.cs
            { 35528, 1 },  // the clash flag
            { 76984, 1 }, { 76988, 100 },
            // ElementExtensions.cs
            { 35540, 0.08333333333333333 },
            { 35596, 2 },  // radius from size
            { 35604, 2 },
            { 35612, 0.7853981633974483 },  // the diagonals: 45 degrees
            { 77048, 0.08333333333333333 },
            // PointLoadCommandBase.cs
            { 35852, 1 }, { 35912, 1 }, { 35916, 1 },
            // Core/Revit/HangerPlacement/HardwareSizeEx.cs: rod diameters in feet
            { 35920, 0.020833333333333332 },  // 1/4 in
            { 35928, 0.03125 },  // 3/8 in
            { 35936, 0.041666666666666664 },  // 1/2 in
            // Core/Revit/HangerPlacement/Forms/HangerFamiliesConfigurationBase.Handlers.cs
            { 36796, (int)Hangers.HangerContentSelection.Family },  // strut options belong to family (trapeze) hangers
            { 36808, (int)Hangers.HangerContentSelection.Fabrication },
            { 36812, (int)Hangers.HangerContentSelection.Family },
            { 77124, (int)Hangers.StrutType.Up },
            { 77128, (int)Hangers.StrutType.Inverted },
            { 77132, (int)Hangers.StrutType.BackToBack },
            { 77136, 12 },  // inches to feet
            { 77144, 1 },
            { 77148, 0.08333333333333333 },  // feet to inches
            { 77156, 1 }, { 77160, 1 },
            // PathListExporter.cs
            { 38636, 1 }, { 77296, 5 }, { 77304, 1 }, { 77308, 2 }, { 77312, 3 }, { 77316, 4 },
            // StringExtensions.cs
            { 39404, (int)StringComparison.InvariantCultureIgnoreCase },
            { 39416, 1 },  // Compare(...) == 0
            { 39420, (int)StringComparison.InvariantCultureIgnoreCase },
            { 39424, (int)StringComparison.InvariantCultureIgnoreCase },
            { 39456, 1 },  // Scramble throws unless exactly one of encode/decode is set: the inner layer decodes
            { 39472, 1 }, { 39488, 1 }, { 39492, 1 },
            { 39516, 1 },  // ... and here encodes
            { 39532, (int)StringSplitOptions.RemoveEmptyEntries },  // SplitTokens' default
            { 39536, 3 }, { 39544, 1 }, { 39548, 2 },
            { 39556, (int)RegexOptions.IgnoreCase },
            { 39564, (int)CompareMethod.Text },
            { 39568, 1 },  // "ignore nulls"
            { 39584, -1 },  // IndexOf: not found
            { 39592, 1 },  // bijective base 26: A = 1
            { 39596, 1 }, { 39600, 26 }, { 39608, 26 }, { 39616, 1 }, { 39624, 1 },
            { 39628, 1 },  // ToggleState 1: capital letters (GetCharPredicate)
            { 39632, 1 }, { 39656, 1 }, { 39664, 1 },
            { 39676, 1 },  // the first part of the matched run
            { 39688, 1 },  // StateFlag 1: the trailing side
            { 39696, 1 },
            { 39704, (int)CompressionMode.Decompress },
            { 39708, 1 },  // DecompressGZip(text, true) gives null for text it can't decompress, as TableInfo.DataTable's ?? "" reads it
            { 39720, 1 },
            { 39728, 26 },  // letters in the label alphabet; its first character code is text and stays out
            { 78132, (int)CryptoStreamMode.Write },
            { 78152, 1 },
            { 78160, 2 },  // two hex digits per byte
            { 78172, 2 },
            { 78176, (int)NumberStyles.HexNumber },
            { 78180, 1 }, { 78184, 2 },
            { 78188, (int)CryptoStreamMode.Write },
            { 78208, 32 },  // AES key: 32 bytes
            { 78216, 16 },  // AES block: 16-byte IV
            { 78220, 1 }, { 78224, 26 },
            // RevitExtensions.Connectors.cs
            { 40380, 2 },  // radius to diameter
            { 40416, 0.7071067811865476 },  // |cos 45 degrees|: X axes nearer square than in line are compared crosswise
            { 40436, 1 }, { 40452, 1 }, { 40464, 2 }, { 40472, 1 },
            { 40480, (int)StringComparison.OrdinalIgnoreCase },
            { 40484, 1 }, { 40488, 1 },
            // RevitExtensions.DocumentQueries.cs
            { 40504, -1 },  // no level
            { 40520, (int)RevitDB.ElementTypeGroup.ViewType3D },
            // RevitExtensions.v1.cs
            { 40528, (int)RevitDB.BuiltInCategory.OST_TitleBlocks },  // every caller looks up title blocks
            { 40548, (int)RevitDB.CheckoutStatus.OwnedByOtherUser },  // owned by someone else
            { 40552, 1 }, { 40560, 1 },
            // RevitExtensions.ElementInfo.cs
            { 40572, 1 },
            // RevitExtensions.ElementSize.cs: category codes work by Revit's own numbering, which nothing here gives: left out
            { 40640, 1 },  // a null element returns the default
            { 40648, (int)RevitDB.BuiltInParameter.INVALID },  // "no built-in parameter chosen", the marker tested below
            { 40740, 2 },
            { 40748, (int)RevitDB.ConnectorType.End },
            { 40752, 1 }, { 40760, 2 },
            { 40768, (int)RevitDB.ConnectorType.End },
            { 40772, 1 },
            { 40784, (int)TalneliaScope.All },
            { 40788, (int)RevitDB.BuiltInParameter.INVALID },
            { 40812, 1 },
            { 40820, (int)RevitDB.BuiltInParameter.INVALID },
            { 40888, 2 },
            { 40896, (int)RevitDB.ConnectorType.End },
            { 40900, 1 },
            { 40908, 1 },  // a connector gave the size
            { 40912, (int)RevitDB.BuiltInParameter.INVALID },
            { 40916, 1 },
            // RevitExtensions.ConnectorPairs.cs
            { 41188, 1 }, { 41196, 2 }, { 41208, 1 }, { 41220, 1 }, { 41228, 2 }, { 41236, 2 },
            { 41244, 1 }, { 41248, 2 }, { 41252, 1 },
            { 41256, 2 },  // connectors in pairs
            { 41260, 1 }, { 41276, 1 }, { 41292, 1 }, { 41296, 1 }, { 41304, 1 }, { 41316, 1 },
            { 41332, -2 }, { 41336, 1 }, { 41340, 1 },
            { 41344, 0.5 },  // the midpoint of the two ends
            // RevitExtensions.PartNames.cs: PartCutType is defined nowhere: its values stay out
            { 41440, (int)TalneliaScope.All },
            { 41444, 1 },  // more than one distinct name
            // RevitExtensions.Fabrication.cs
            { 41508, -2 }, { 41540, 1 }, { 41592, 0.5 }, { 41604, 1 },
            // RevitExtensions.Vectors.cs
            { 41612, 0.1 },  // IsParallelTo: the farthest two unit vectors may lie apart (about 6 degrees)
            { 41680, 1e-9 },  // points this close are the same point, as XYZ.IsAlmostEqualTo takes them
            // RevitExtensions.BoundingBoxes.cs
            { 41772, 2 },  // the centre
            { 41780, 2 },
            { 41788, (int)RevitDB.SetComparisonResult.Disjoint },
            { 41824, 1 },  // a horizontal normal to the direction
            // RevitExtensions.Projections.cs: ConnectEndpoints: where two ends meet, the line runs between the other two
            { 41884, 0.5 }, { 41900, 1 }, { 41904, 1 }, { 41912, 1 }, { 41916, 1 }, { 41924, 1 },
            { 41936, 1 }, { 41940, 1 }, { 41944, 1 },
            { 41996, -1 },  // a null id
            { 42000, (int)RevitDB.BuiltInParameter.INVALID },
            // RevitExtensions.ParameterBindings.cs
            { 42008, 1 },  // the inverted form of each rule
            { 42012, 1 },
            { 42016, 1 },  // the first category seeds the set
            { 42044, 1 }, { 42056, 1 },
            // RevitExtensions.ParameterLookup.cs: the marker characters are text and stay out
            { 42384, 1 }, { 42388, 1 }, { 42400, 1 }, { 42404, 1 }, { 42412, 1 }, { 42420, 1 },
            { 42432, 2 },  // prefix and text
            { 42440, 1 },
            // RevitExtensions.StorageTypes.cs
            { 42448, 3 }, { 42456, 1 }, { 42460, 2 },
            { 42464, (int)RevitDB.StorageType.String },  // group 1 holds the multiline-text spec (a memo edit in ColumnEditorBinder)
            { 42468, 3 }, { 42476, 1 }, { 42480, 2 },
            { 42484, (int)RevitDB.StorageType.Integer },  // group 2 holds the specs ColumnEditorBinder edits with a spin edit
            { 42488, 3 }, { 42496, 1 }, { 42500, 2 },
            { 42504, (int)RevitDB.StorageType.ElementId },  // group 3: the remaining kind, with its ForgeTypeId test
            { 42508, 124 }, { 42516, 1 }, { 42520, 2 }, { 42524, 3 }, { 42528, 4 }, { 42532, 5 },
            { 42536, 6 }, { 42540, 7 }, { 42544, 8 }, { 42548, 9 }, { 42552, 10 }, { 42556, 11 },
            { 42560, 12 }, { 42564, 13 }, { 42568, 14 }, { 42572, 15 }, { 42576, 16 }, { 42580, 17 },
            { 42584, 18 }, { 42588, 19 }, { 42592, 20 }, { 42596, 21 }, { 42600, 22 }, { 42604, 23 },
            { 42608, 24 }, { 42612, 25 }, { 42616, 26 }, { 42620, 27 }, { 42624, 28 }, { 42628, 29 },
            { 42632, 30 }, { 42636, 31 }, { 42640, 32 }, { 42644, 33 }, { 42648, 34 }, { 42652, 35 },
            { 42656, 36 }, { 42660, 37 }, { 42664, 38 }, { 42668, 39 }, { 42672, 40 }, { 42676, 41 },
            { 42680, 42 }, { 42684, 43 }, { 42688, 44 }, { 42692, 45 }, { 42696, 46 }, { 42700, 47 },
            { 42704, 48 }, { 42708, 49 }, { 42712, 50 }, { 42716, 51 }, { 42720, 52 }, { 42724, 53 },
            { 42728, 54 }, { 42732, 55 }, { 42736, 56 }, { 42740, 57 }, { 42744, 58 }, { 42748, 59 },
            { 42752, 60 }, { 42756, 61 }, { 42760, 62 }, { 42764, 63 }, { 42768, 64 }, { 42772, 65 },
            { 42776, 66 }, { 42780, 67 }, { 42784, 68 }, { 42788, 69 }, { 42792, 70 }, { 42796, 71 },
            { 42800, 72 }, { 42804, 73 }, { 42808, 74 }, { 42812, 75 }, { 42816, 76 }, { 42820, 77 },
            { 42824, 78 }, { 42828, 79 }, { 42832, 80 }, { 42836, 81 }, { 42840, 82 }, { 42844, 83 },
            { 42848, 84 }, { 42852, 85 }, { 42856, 86 }, { 42860, 87 }, { 42864, 88 }, { 42868, 89 },
            { 42872, 90 }, { 42876, 91 }, { 42880, 92 }, { 42884, 93 }, { 42888, 94 }, { 42892, 95 },
            { 42896, 96 }, { 42900, 97 }, { 42904, 98 }, { 42908, 99 }, { 42912, 100 }, { 42916, 101 },
            { 42920, 102 }, { 42924, 103 }, { 42928, 104 }, { 42932, 105 }, { 42936, 106 }, { 42940, 107 },
            { 42944, 108 }, { 42948, 109 }, { 42952, 110 }, { 42956, 111 }, { 42960, 112 }, { 42964, 113 },
            { 42968, 114 }, { 42972, 115 }, { 42976, 116 }, { 42980, 117 }, { 42984, 118 }, { 42988, 119 },
            { 42992, 120 }, { 42996, 121 }, { 43000, 122 }, { 43004, 123 },
            { 43008, (int)RevitDB.StorageType.Double },  // group 4: the measurable specs
            { 43012, (int)RevitDB.StorageType.None },  // anything not listed
            // RevitExtensions.ScheduleFields.cs
            { 43064, 1 },
            // RevitExtensions.DelegateCache.cs
            { 43132, -1 },  // no next index
            { 43152, 1 }, { 43160, 1 },
            // DocumentEventRouter.cs: the documentId of events without one: -1
            { 43788, (int)DocumentState.Closed },
            { 43792, (int)DocumentState.Closing },
            { 43796, (int)DocumentState.Created },
            { 43800, -1 },
            { 43804, (int)DocumentState.Creating },
            { 43808, -1 },
            { 43812, (int)DocumentState.Opened },
            { 43816, -1 },
            { 43820, (int)DocumentState.Opening },
            { 43824, -1 },
            { 43828, (int)DocumentState.Printed },
            { 43832, -1 },
            { 43836, (int)DocumentState.Printing },
            { 43840, -1 },
            { 43844, (int)DocumentState.Saved },
            { 43848, -1 },
            { 43852, (int)DocumentState.SavedAs },
            { 43856, -1 },
            { 43860, (int)DocumentState.Saving },
            { 43864, -1 },
            { 43868, (int)DocumentState.SavingAs },
            { 43872, -1 },
            { 43876, (int)DocumentState.SynchronizedWithCentral },
            { 43880, -1 },
            { 43884, (int)DocumentState.SynchronizingWithCentral },
            { 43888, -1 },
            { 43892, (int)DocumentState.FamilyLoaded },
            { 43896, -1 },
            { 43900, (int)DocumentState.FamilyLoading },
            { 43904, -1 },
            // UnitFieldHandler.cs
            { 44280, 1 },
            // LateBoundObject2.cs: VB late binding: LateCall ignores the return of a call statement; LateSetComplex gets OptimisticSet false, RValueBase true; CopyBack is set for assignable arguments
            { 46264, 1 }, { 46276, 1 }, { 46300, 1 }, { 46328, 1 }, { 46340, 2 }, { 46348, 1 },
            { 46352, 2 }, { 46360, 1 }, { 46364, 1 }, { 46368, 1 }, { 46372, 1 },
            { 46384, 1 },  // flags[1]: the second argument written back
            { 46388, 1 },
            { 46392, 4 },  // four edges
            { 46400, 2 }, { 46408, 1 }, { 46416, 1 }, { 46420, 2 }, { 46428, 1 }, { 46436, 2 },
            { 46440, 2 }, { 46448, 1 }, { 46456, 3 }, { 46460, 2 }, { 46468, 1 }, { 46484, 1 },
            { 46492, 1 }, { 46496, 1 }, { 46504, 1 }, { 46512, 1 }, { 46520, 1 }, { 46532, 1 },
            { 46536, 1 }, { 46548, 1 }, { 46552, 1 }, { 46564, 1 }, { 46568, 1 }, { 46576, 1 },
            { 46588, 1 }, { 46596, 1 }, { 46608, 1 }, { 46616, 1 }, { 46628, 1 }, { 46636, 1 },
            { 46648, 1 }, { 46656, 1 }, { 46668, 1 }, { 46672, 1 }, { 46680, 1 }, { 46688, 1 },
            { 46696, 1 }, { 46708, 1 }, { 46720, 1 }, { 46724, 1 }, { 46732, 1 }, { 46744, 1 },
            { 46752, 1 },
            // LateBoundObject.cs: Excel's own numbers are not implied here and stay out; property sets get RValueBase true
            { 46928, 1 }, { 47004, 1 }, { 47120, 1 }, { 47196, 1 }, { 47312, 1 }, { 47388, 1 },
            { 47904, 1 }, { 47908, 1 }, { 48004, 1 }, { 48024, 1 }, { 48044, 1 }, { 48064, 1 },
            { 48176, 1 }, { 48192, 1 }, { 48208, 1 }, { 48292, 1 }, { 48316, 1 }, { 48332, 1 },
            { 48432, 1 }, { 48452, 1 },
            // ChildEntry.cs: VB late binding, 1-based COM collections
            { 48808, 1 }, { 48820, 2 }, { 48828, 1 },
            { 48836, 2 },  // Add(Before:=Missing, After:=item)
            { 48844, 1 }, { 48848, 1 }, { 48856, 2 },
            { 48860, 1 },  // the After argument is an indexed property, so it is copied back
            { 48864, 1 }, { 48868, 1 }, { 48872, 2 }, { 48880, 1 }, { 48884, 1 },
            { 48888, 1 },  // copy-back write: OptimisticSet true, RValueBase false
            { 48908, 1 }, { 48912, 1 }, { 48920, 1 }, { 48928, 1 }, { 48940, 1 }, { 48948, 1 },
            { 48952, 1 }, { 48960, 1 }, { 48968, 1 }, { 48980, 2 }, { 48988, 1 }, { 48992, 1 },
            { 48996, 1 }, { 49004, 1 }, { 49012, 1 }, { 49024, 1 }, { 49032, 1 }, { 49040, 1 },
            { 49052, 1 }, { 49148, 1 }, { 49156, 1 }, { 49160, 1 }, { 49164, -1 }, { 49192, 1 },
            { 49200, 1 }, { 49208, 1 }, { 49224, 1 }, { 49228, -1 },
            { 49232, 2 },  // delete down to item 2: item 1 survives as the placeholder
            { 49236, 1 }, { 49244, 1 },
            // ElementNode.cs
            { 67696, 1 },
            // ColumnEditorBinder.DelegateCache.cs
            { 69364, 1 },  // an exclusive group checks each edit in turn, the selected one last
            { 69368, (int)WinForms.CheckState.Checked },
            { 69372, (int)WinForms.CheckState.Checked },
            { 69376, (int)WinForms.CheckState.Unchecked },
            { 69384, 1 }, { 69400, 2 }, { 69408, 1 },
            // ColumnEditorBinder.BindingHelpers.cs
            { 69512, 1 },  // the last checked edit of an exclusive group stays checked
            { 69528, 1 }, { 69536, 1 },
            // ColumnEditorBinder.EditorContexts.cs: 69568, the input box's share of the width, is not implied: at 0 a resize divides by zero
            { 69540, 1 }, { 69544, 1 }, { 69548, 1 }, { 69552, 1 },
            { 69572, (int)WinForms.FormWindowState.Maximized },
            // ParameterCopier.cs
            { 69876, 1 },
            { 69880, (int)TalneliaScope.All },
            // AssemblyDetailViewBase.EnlargedPlan.cs
            { 70336, 1 },
            // SleeveBuilder.Iterators.cs: iterator states
            { 70664, 1 }, { 70672, -1 }, { 70680, 1 }, { 70684, 1 }, { 70688, -1 }, { 70692, 1 },
            { 70700, -2 }, { 70716, -1 }, { 70720, 1 }, { 70724, 1 }, { 70728, -1 }, { 70740, 2 },
            { 70744, 1 }, { 70748, -1 }, { 70756, -2 },
            { 70768, 12 },  // inches to feet
            // SleeveBuilder.DelegateCache.cs
            { 70780, 1 },
            { 70804, (int)TalneliaScope.All },
            { 70812, (int)TalneliaScope.All },
            { 70816, 1 }, { 70820, 1 },
            // SleeveBuilder.PlacementContext.cs
            { 70828, 4 },
            { 70832, 4 },  // one step after regeneration and three for the sections
            { 70840, 1 },
            { 70864, 1 },  // past the separator
            { 70880, 1 },
            // SleeveBuilder.Matchers.cs
            { 70904, 2 },  // half the clearance on each side
            { 88788, 4 }, { 88796, 1 }, { 88800, 2 }, { 88804, 3 },
            { 88780, 2 },  // half the part's width
            // Core/Revit/SelectionFilter/Forms/SelectionFilterDesigner.HelperClasses.cs
            { 71636, 1 },  // an empty filter is allowed
            { 71640, 1 }, { 71644, 1 },
            { 71652, 1 },
            // ColumnGridBinder.DelegateCache.cs
            { 71904, 6 }, { 71912, 1 }, { 71916, 2 }, { 71920, 3 }, { 71924, 4 }, { 71928, 5 },
            // ColumnGridBinder.Contexts.cs
            { 71948, (int)WinForms.DialogResult.OK },
            { 71952, (int)DevExpress.Utils.DefaultBoolean.Default },  // rows may be added where the view is editable
            { 71956, (int)DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None },
            { 71960, (int)DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom },  // the new-item row below the rows
            { 71968, 1 },  // after the anchor
            { 71980, 1 },
            { 71984, (int)WinForms.DialogResult.OK },
            // ConnectivityAnalyzer.DelegateCache.cs
            { 75420, 2 },
            // ConnectivityAnalyzer.ConnectorScanner.cs
            { 75472, 2 },  // a two-ended part
            { 75512, 100 },
            // ConnectivityAnalyzer.LineEnumerator.cs: iterator states
            { 75576, 2 }, { 75604, 2 },  // a segment's OriginToSide and OriginToTop: half the width and height
            { 75540, -3 }, { 75544, 2 }, { 75552, -1 }, { 75616, 1 }, { 75620, 1 }, { 75624, 1 },
            { 75628, -1 }, { 75632, -3 }, { 75636, 2 }, { 75640, 1 }, { 75644, -3 }, { 75652, -1 },
            { 75656, -2 },
            // ConnectivityAnalyzer.ElementBatchEnumerator.cs: iterator states: -1 running, 1..5 after each yield
            { 75672, -1 }, { 75684, 1 }, { 75688, 1 }, { 75692, -1 },
            { 75680, 1 },  // a straight run has one line: more lines make a batch boundary
            { 75696, 1 },  // needs a previous element
            { 75704, 1 }, { 75708, 1 }, { 75720, 2 }, { 75724, 1 }, { 75728, -1 }, { 75736, 3 },
            { 75740, 1 }, { 75744, -1 }, { 75748, 1 }, { 75752, 4 }, { 75756, 1 }, { 75760, -1 },
            { 75764, 1 }, { 75768, 5 }, { 75772, 1 }, { 75776, -1 },
            // Core/Revit/HangerPlacement/Forms/HangerFamiliesConfigurationBase.ProfileEditing.cs
            { 77164, 6 },
            { 77172, (int)Hangers.CollisionAdjustments.MoveBackThenStretch },  // the three labels
            { 77176, 1 },
            { 77180, (int)Hangers.CollisionAdjustments.StretchThenMoveBack },
            { 77184, 2 },
            { 77188, (int)Hangers.CollisionAdjustments.MoveBack },
            { 77192, 3 }, { 77196, 4 }, { 77200, 5 }, { 77204, 1 },
            // RevitExtensions.ElementMatchers.cs
            { 78552, 1 }, { 78556, 1 }, { 78560, 1 }, { 78572, 0.1 },
            // RevitExtensions.CategoryBinding.cs
            { 78664, 1 },
            // QueryHelpers.ValidatedSequence.cs: compiler iterator states
            { 79288, -2 }, { 79292, -2 }, { 89292, -3 }, { 89296, 1 }, { 89300, 1 }, { 89308, -1 },
            { 89312, -3 }, { 89316, 1 }, { 89320, 1 }, { 89324, -3 }, { 89332, -1 }, { 89336, -2 },
            { 89348, -3 }, { 89352, 1 },
            // QueryHelpers.DistinctIndex.cs
            { 79356, 1 },
            { 79360, 1 },  // a new key counts once
            { 79364, 1 },
            // QueryHelpers.DistinctBy.cs: compiler iterator states
            { 79388, -2 }, { 79392, -2 }, { 91548, -3 }, { 91552, 1 }, { 91556, 1 }, { 91564, -1 },
            { 91568, -3 }, { 91572, 1 }, { 91576, 1 }, { 91580, -3 }, { 91588, -1 }, { 91592, -2 },
            { 91604, -3 }, { 91608, 1 }, { 91612, 1 }, { 91620, -1 },
            { 91624, -1 },  // the first item gets index 0
            { 91628, -3 }, { 91632, 1 }, { 91636, 1 }, { 91640, -3 }, { 91644, 1 }, { 91648, 1 },
            { 91652, 2 }, { 91656, 1 }, { 91660, -3 }, { 91668, -1 },
            // QueryHelpers.QueryIterator.cs
            { 79400, 1 },  // one to four of the stored values
            { 79404, 4 }, { 91672, -2 }, { 91776, 1 }, { 91792, 2 }, { 91808, 3 },
            // QueryHelpers.GroupAdjacent.cs
            { 79692, -2 }, { 79708, 1 }, { 79716, -2 },
            { 92292, -1 },  // pre-incremented: at most Count items
            { 92312, 1 }, { 92368, -3 }, { 92372, 1 },
            // ConsecutiveGrouping.cs: compiler iterator states: -2 before GetEnumerator, 0 start, -1 running or done, -3 inside try, 1 and 2 after a yield
            { 80324, -2 }, { 80328, 1 }, { 80336, -1 }, { 80340, 1 }, { 80344, 1 }, { 80348, -1 },
            { 80368, -2 }, { 80380, 1 }, { 80384, -2 }, { 93504, -3 }, { 93508, 1 }, { 93512, 1 },
            { 93520, -1 }, { 93524, -3 }, { 93536, 1 }, { 93540, 1 }, { 93544, -3 }, { 93548, 1 },
            { 93552, 2 }, { 93556, 1 }, { 93560, -1 }, { 93568, -1 }, { 93572, -2 }, { 93584, -3 },
            { 93588, 1 }, { 93592, 1 }, { 93600, -1 }, { 93604, -3 }, { 93612, 1 }, { 93616, 1 },
            { 93620, -3 }, { 93628, -1 },
            // AsyncTextScanner.cs
            { 82308, 1 },
            // QueryHelpers.ZipSequence.cs: compiler iterator: -1 running, -3 .. -11 one per open resource, 1 after the yield
            { 90096, -11 }, { 90100, 8 }, { 90104, 1 }, { 90108, -11 }, { 90112, 7 }, { 90116, 1 },
            { 90120, -11 }, { 90124, 6 }, { 90128, 1 }, { 90132, -11 }, { 90136, 5 }, { 90140, 1 },
            { 90144, -11 }, { 90148, 4 }, { 90152, 1 }, { 90156, -11 }, { 90160, 3 }, { 90164, 1 },
            { 90168, -11 }, { 90172, 2 }, { 90176, 1 }, { 90180, -11 }, { 90184, 1 }, { 90188, 1 },
            { 90192, -11 }, { 90196, 1 }, { 90200, 1 }, { 90208, -1 }, { 90212, -3 }, { 90216, -4 },
            { 90220, -5 }, { 90224, -6 }, { 90228, -7 }, { 90232, -8 }, { 90236, -9 }, { 90240, -10 },
            { 90244, -11 }, { 90248, 1 }, { 90252, 1 }, { 90256, -11 }, { 90264, -1 }, { 90268, -3 },
            { 90272, -4 }, { 90276, -5 }, { 90280, -6 },
            // QueryHelpers.Combiner6.cs: compiler iterator states, as in QueryHelpers.ZipSequence.cs
            { 90440, 1 }, { 90448, -1 }, { 90452, -3 }, { 90456, -4 }, { 90460, -5 }, { 90464, -6 },
            { 90468, -7 }, { 90472, -8 }, { 90476, -9 }, { 90480, -10 }, { 90484, -11 }, { 90488, -12 },
            { 90492, -13 }, { 90496, 1 }, { 90500, 1 }, { 90504, -13 }, { 90512, -1 }, { 90516, -3 },
            { 90520, -4 }, { 90524, -5 }, { 90528, -6 }, { 90532, -7 }, { 90536, -8 },
            // QueryHelpers.CombinedQuery.cs: compiler iterator states
            { 90720, 1 }, { 90728, -1 }, { 90732, -3 }, { 90736, -4 }, { 90740, -5 }, { 90744, -6 },
            { 90748, -7 }, { 90752, -8 }, { 90756, -9 }, { 90760, -10 }, { 90764, -11 }, { 90768, -12 },
            { 90772, -13 }, { 90776, -14 }, { 90780, -15 }, { 90784, 1 }, { 90788, 1 }, { 90792, -15 },
            // QueryHelpers.ChainedEnumerator.cs: compiler iterator states
            { 91040, 1 }, { 91048, -1 }, { 91052, -3 }, { 91056, -4 }, { 91060, -5 }, { 91064, -6 },
            { 91068, -7 }, { 91072, -8 }, { 91076, -9 }, { 91080, -10 }, { 91084, -11 }, { 91088, -12 },
            { 91092, -13 }, { 91096, -14 }, { 91100, -15 }, { 91104, -16 }, { 91108, -17 }, { 91112, 1 },
            { 91116, 1 }, { 91120, -17 },
            // QueryHelpers.Slicing.cs
            { 92632, 1 },  // the slice source starts set, or nothing is read
            { 92656, 1 }, { 92664, 1 }, { 92684, 1 }, { 92704, 1 }, { 92768, 1 },
            // EmbeddedAssemblyLoader.cs: 94752/94756 only decode the hidden manifest text: left out; Bootstrap is never called
            { 94760, 1 },
            { 94820, (int)FileMode.Create },
            { 94824, (int)FileAccess.Write },
            { 94832, 1 },
            { 94844, (int)FileMode.Create },
            { 94848, (int)FileAccess.Write },
            { 94856, 1 }, { 94868, 1 }, { 94884, 1 }, { 94892, 1 },
            { 94908, (int)StringComparison.OrdinalIgnoreCase },
            { 94912, 1 }, { 94916, 1 }, { 94924, 1 }, { 94928, 1 }, { 94952, 1 },
            { 94960, 1 },  // these failures switch to loading from a file
            { 94964, 1 }, { 94968, 1 },
        };

        private static double Read(int key)
        {
            double value;
            return Values.TryGetValue(key, out value) ? value : 0;
        }

        internal static int Get(int key) => (int)Read(key);

        internal static int GetInt(int key) => (int)Read(key);

        internal static int GetInt32(int key) => (int)Read(key);

        internal static int ReadInt32(int key) => (int)Read(key);

        internal static int GetValue(int key) => (int)Read(key);

        internal static int Value(int key) => (int)Read(key);

        internal static int GetIntegerValue(int key) => (int)Read(key);

        internal static int ec4be09f5f21a868cb76d0f12632204bc70(int key) => (int)Read(key);

        internal static double GetDouble(int key) => Read(key);

        internal static double ReadDouble(int key) => Read(key);

        internal static double GetNumber(int key) => Read(key);

        internal static double ece0de8cd8f3adb2391640232630edcb740(int key) => Read(key);

        internal static float GetSingle(int key) => (float)Read(key);

        /// <summary>
        /// Whether the key is a number of the table; other keys are hidden strings.
        /// </summary>
        internal static bool HasNumber(int key) => Values.ContainsKey(key);

        /// <summary>
        /// A text entry of the table: a hidden string, returned as its placeholder.
        /// </summary>
        internal static string GetString(int key) => "#" + key;
    }
}
