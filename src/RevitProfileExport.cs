/*
 * Checks whether a named export data profile defines every column listed in ElementParameterNames
 * and reports the missing names, and builds the closing text for a progress dialog. The two
 * methods share no state.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class RevitProfileExport
    {
        internal static string DefaultLabel => ParameterIds.GetString(137115);

        /// <summary>
        /// Starts from the required column names and removes each column the profile defines, so
        /// the result is true only when none remain. If reading the profile throws, errorMessage
        /// holds the exception text and the result is false.
        /// </summary>
        internal static bool TryLoadProfileFields(Document document, string dataProfileName, out string errorMessage)
        {
            var models = IconLoader.GetConstantValues<string>(typeof(ElementParameterNames)).ToList();

            try
            {
                var dataProfileFields = API.GetProfileFieldDefinitions(document, dataProfileName, ProfileDirection.Export);

                foreach (var field in dataProfileFields.Select(x => x.ColumnName))
                {
                    // Remove drops one match and ignores names not in the list, so extra or
                    // repeated profile columns change nothing.
                    models.Remove(field);
                }

            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();

                return false;
            }

            // Profile lacking "Spool Id" and "UOM Code" gives "[name]: Spool Id, UOM Code"; full
            // coverage gives null.
            errorMessage = models.Any() ? string.Format("[{0}]: {1}", dataProfileName, string.Join(", ", models)) : null;

            return !models.Any();
        }

        /// <summary>
        /// progressTracker is read only for Finished, joining its text and elapsed time with a
        /// space; every other state yields an empty string.
        /// </summary>
        internal static string GetStatusMessage(ProgressDialogState state, ProgressTrackerDialog progressTracker)
        {
            switch (state)
            {
                case ProgressDialogState.Canceled:
                    return "";
                case ProgressDialogState.Finished:
                    return string.Concat(progressTracker.Text, " ", progressTracker.Elapsed.ToString());
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Each constant is a column name the export profile must contain.
        /// </summary>
        internal struct ElementParameterNames
        {
            public const string KitPlanId = "Kit Plan Id";

            public const string Length = "Length";

            public const string LocationId = "Location Id";

            public const string Manufacturer = "Manufacturer";

            public const string CatalogNumber = "Catalog Number";

            public const string Name = "Name";

            public const string PartId = "Part Id";

            public const string Quantity = "Quantity";

            public const string SpoolId = "Spool Id";

            public const string TradeSize = "Trade Size";

            public const string UomCode = "UOM Code";

            public const string WorkPackageId = "Work Package Id";

            public const string WorkPhaseId = "Work Phase Id";
        }
    }
}
