/*
 * Holds serializable report items and a default folder path, overriding the configuration base
 * members that supply the storage schema Guid, field name, settings dialog and default XML.
 */
using System;
using System.Linq;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Reporting
{
    [Serializable]
    public class ReportsConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so a fresh instance passes
        /// BuildReportNameFilter with a null result.
        /// </summary>
        public ReportItem[] Reports { get; set; } = new ReportItem[0];

        internal override Guid RevitStorageSchemaGuid
        {
            get { return new Guid("{587CA967-4814-42BE-B42B-42C714D0A993}"); }
        }

        internal override String RevitFieldName
        {
            get { return "ReportsConfigurationData"; }
        }

        internal override ICommandItem GetSchemaBuilder()
        {
            return new Forms.ReportsConfigurationDialog();
        }

        internal override String DefaultConfigurationData
        {
            get { return ConfigUIHelper.SerializedObject<ReportsConfigurationData>().XmlContent; }
        }

        public String DefaultFolderPath { get; set; }

        /// <summary>
        /// Returns null when every report has a file path; otherwise it names the first blank one,
        /// e.g. report "Pumps" with path "  " yields "...Stage. Report Name : Pumps.".
        /// </summary>
        internal string BuildReportNameFilter()
        {
            if (Reports.Any(x => String.IsNullOrWhiteSpace(x.ReportFilePath)))
            {
                var result = "Found a report without a filename in Settings in the chosen Stage.";

                // If that report's Name is null, the generic message itself stands in as the name.
                var blankTitle = Reports.FirstOrDefault(x => String.IsNullOrWhiteSpace(x.ReportFilePath)).Name ?? result;

                result = string.Format("{0} Report Name : {1}.", result, blankTitle);

                return result;
            }
            else
            {
                return null;
            }
        }
    }   
}
