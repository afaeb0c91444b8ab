/*
 * Exports Revit fabrication parts as part records. Execute picks the parts, asks the export dialog
 * for a project and file, turns each part into a record through getElevationPart, and either
 * writes the records to the chosen file or uploads them as JSON. Coordinates and sizes are scaled
 * from Revit's internal feet by a factor that depends on the document's display unit system. The
 * parameter names read from each part come from the list registered under the integration panel
 * title, falling back to the ParameterNames constants. A static lookup remembers the project
 * picked last for each model path, for as long as the assembly stays loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.ZenbeRia.Revit.Forms;
using alleBex.ZenbeRia.Revit.Support;
using ZenbeRiaApplication = alleBex.ZenbeRia.Revit.Application;

namespace alleBex
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal partial class ExportCommand : IExternalCommand
    {
        internal const string ExportButtonText = "ZenbeRia\nExport";

        internal const string HelpUrl = "https://help.example/article/coboi1edsc";

        /// <summary>
        /// Keyed by document path name and filled after each confirmed dialog; being static, it
        /// lasts across runs of the command but is never saved.
        /// </summary>
        private static readonly Dictionary<string, string> ModelToProjectLookup = new Dictionary<string, string>();

        /// <summary>
        /// Used as the failure message when no parts are found; any newline is replaced by a space
        /// so the two-line button text reads as one line.
        /// </summary>
        internal static string CommandTitle => StringExtensions.SplitJoinWords(ExportButtonText, " ").Replace("\n", " ");

        internal static Stream IconStream => IconLoader.GetResourceStream(typeof(ExportCommand).Assembly, "zenberia.small.ico");

        /// <summary>
        /// Exports the picked fabrication parts, or all of them in the active view when none is
        /// picked, to the project and file chosen in the export dialog: written to the file when
        /// the user asks for a local copy, otherwise sent to the ZenbeRia project.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;

            // Only fabrication parts among the selected elements count; any other selected
            // elements are dropped without notice.
            FabricationPart[] parts = uiDocument.Selection.GetElementIds().Select(document.GetElement).OfType<FabricationPart>().ToArray();
            if (parts.Length == 0)
            {
                // With nothing usable selected, every fabrication part in the active view is
                // collected instead.
                parts = new FilteredElementCollector(document, document.ActiveView.Id).OfClass(typeof(FabricationPart)).Cast<FabricationPart>().ToArray();
            }
            if (parts.Length == 0)
            {
                message = CommandTitle;
                return Result.Failed;
            }

            // The project chosen last time for this model is offered again.
            ModelToProjectLookup.TryGetValue(document.PathName, out string project);
            // The suggested file name is the model's file name without extension; a false return
            // means the user cancelled, and then nothing is recorded or exported.
            if (!ZenbeRiaExportDialog.ShowExportDialog(project, Path.GetFileNameWithoutExtension(document.PathName), out ZenbeRia.Revit.ProjectInfo projectInfo, out string filePath, out bool writeLocally))
            {
                return Result.Cancelled;
            }
            // Stored only after the dialog is confirmed, so the next run for the same model
            // preselects this project.
            ModelToProjectLookup[document.PathName] = projectInfo.Name;

            // Application.OnStartup registers the ParameterNames constants under this same title,
            // so the fallback list is used only when that registration is absent.
            string[] parameterNames = Utils.RegisteredParameters.TryGetValue(ZenbeRiaApplication.IntegrationPanelTitle, out string[] names)
                ? names
                : IconLoader.GetConstantValues<string>(typeof(ParameterNames)).ToArray();

            // Each part runs from its first end connector to its last one.
            List<PSJSONContract.PS_JSON_Part> jsonParts = parts.Select(part =>
            {
                Connector[] ends = RevitExtensions.GetConnectors(part, ConnectorType.End).ToArray();
                // Parameter names must be unique, because ToDictionary throws on a duplicate key;
                // a null parameter value is stored as an empty string.
                Dictionary<string, string> properties = parameterNames.ToDictionary(name => name, name => RevitExtensions.GetParameterValue<string>(part, name) ?? "");
                return getElevationPart(ends.First().Origin, ends.Last().Origin, part, properties);
            }).ToList();

            string errors;
            if (writeLocally)
            {
                // The records go to the full chosen path; on failure the writer's error text
                // becomes the command message.
                if (!PSJSONContract.PS_JSON_Part.WritePS_JSON(filePath, jsonParts, out errors))
                {
                    message = errors;
                    return Result.Failed;
                }
                return Result.Succeeded;
            }

            // The upload receives only the file name, without its folder, together with the
            // records serialized by Newtonsoft.Json.
            if (!ZenbeRia.Revit.RenmetecApi.TryUpload(projectInfo, Path.GetFileName(filePath), Newtonsoft.Json.JsonConvert.SerializeObject(jsonParts), out errors))
            {
                message = errors;
                return Result.Failed;
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Copies the coordinates unchanged into a WPF point; any unit scaling must happen before
        /// the call.
        /// </summary>
        internal static Point3D ToPoint3D(XYZ Point)
        {
            return new Point3D(Point.X, Point.Y, Point.Z);
        }

        /// <summary>
        /// Builds one record from a part's two end points and its parameter values. Metric display
        /// units select Millimeters and imperial selects Feet, and the one factor from
        /// convertRevitUnitsToInches scales the ends, the diameter and both lengths.
        /// </summary>
        private static PSJSONContract.PS_JSON_Part getElevationPart(XYZ point, XYZ endPoint, FabricationPart element, Dictionary<string,string> allProperties)
        {
            PSJSONContract.enum_Units units =
                element.Document.DisplayUnitSystem != DisplayUnit.IMPERIAL
                    ? PSJSONContract.enum_Units.Millimeters
                    : PSJSONContract.enum_Units.Feet;

            // Scales a vector by the unit factor; it is used for both end points and for the
            // vector between them.
            XYZ BipToExportedPoint(XYZ location) => location.Multiply(convertRevitUnitsToInches(units));

            PSJSONContract.PS_JSON_Part part = new PSJSONContract.PS_JSON_Part();
            part.CADImportID = element.UniqueId;
            // Local time of the export, not of the part's creation.
            part.DateCreated = DateTime.Now;
            part.pipesys = "Other";
            part.project_number = element.Document.ProjectInformation.get_Parameter(BuiltInParameter.PROJECT_NUMBER).AsString();
            part.ImportedFrom = Path.GetFileNameWithoutExtension(element.Document.PathName);
            part.Units = units;

            PSJSONContract.PS_JSON_PartEnd start = new PSJSONContract.PS_JSON_PartEnd();
            start.EndPoint = ToPoint3D(BipToExportedPoint(point));
            part.PartEnd1 = start;

            PSJSONContract.PS_JSON_PartEnd end = new PSJSONContract.PS_JSON_PartEnd();
            end.EndPoint = ToPoint3D(BipToExportedPoint(endPoint));
            part.PartEnd2 = end;

            // Math.Round with no digits rounds to the nearest whole number and sends halves to the
            // even neighbour, so 30.5 becomes 30 and 31.5 becomes 32.
            part.OuterDiameter = (decimal)Math.Round(element.get_Parameter(BuiltInParameter.FABRICATION_PART_DIAMETER_IN).AsDouble() * convertRevitUnitsToInches(units));
            part.Length = (decimal)Math.Round(GetElementLength(element) * convertRevitUnitsToInches(units));
            // The distance between the two scaled ends: ends at the origin and at (2.5, 0, 0) feet
            // give 762 under Millimeters and 30 under Feet.
            part.cl_length = Math.Round(BipToExportedPoint(endPoint - point).GetLength());

            // Each lookup falls back to an empty string when the parameter list left that name
            // out, so no text field is ever null.
            part.DesignGroup = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.DesignGroup, "");
            part.Notes = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.Notes, "");
            part.Markings = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.Mark, "");
            part.MaterialType = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.MaterialType, "");
            part.Name = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.Name, "");
            part.Job = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.Job, "");
            part.PartSpoolID = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.PartSpoolId, "");
            part.SpoolSheet = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.SpoolSheet, "");
            part.CustomField1 = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.CustomField1, "");
            part.CustomField2 = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.CustomField2, "");
            part.CustomField3 = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.CustomField3, "");
            part.CustomField4 = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.CustomField4, "");
            part.CustomField5 = CollectionHelper.GetValueOrDefault(allProperties, ParameterNames.CustomField5, "");

            return part;
        }

        internal static double GetElementLength(Element element)
        {
            double param1 = element.get_Parameter(BuiltInParameter.RBS_CALCULATED_SIZE).AsDouble();
            double param2 = element.get_Parameter(BuiltInParameter.RBS_MAX_LENGTH_PARAM).AsDouble();
            return 144.0 * (param2 - param1);
        }

        private static double convertRevitUnitsToInches(PSJSONContract.enum_Units units)
        {
            // Feet gives 12.0, so 2.5 becomes 30. Every other unit gives 304.8 (feet to
            // millimeters), so 2.5 becomes 762.
            return units == PSJSONContract.enum_Units.Feet ? 12.0 : 12.0 * 25.4;
        }

        /// <summary>
        /// Read by reflection both for registration at startup and as the fallback list in Execute;
        /// a new constant is read from each part, but it reaches a record only once
        /// getElevationPart maps it to a field.
        /// </summary>
        internal static class ParameterNames
        {
            public const string DesignGroup = "Design Group";
            public const string Notes = "Notes";
            public const string Mark = "Mark";
            public const string MaterialType = "Material Type";
            public const string Name = "Name";
            public const string Job = "Job";
            public const string PartSpoolId = "Part Spool ID";
            public const string SpoolSheet = "Spool Sheet";
            public const string CustomField1 = "Custom Field 1";
            public const string CustomField2 = "Custom Field 2";
            public const string CustomField3 = "Custom Field 3";
            public const string CustomField4 = "Custom Field 4";
            public const string CustomField5 = "Custom Field 5";
        }
    }
}
