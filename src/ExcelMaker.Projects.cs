/*
 * Builds data tables of scheduling records for a report. Each of the two sources overrides
 * ReportTableBase's LoadTable. LoadTable fetches records for a key, returns their JSON as
 * columnString, and fills a DataTable named by GetTableName with one row per record. The location
 * source also spreads each comma-separated ScheduledWorkdays value across numbered columns, one
 * per part.
 */
using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Fetches the work phases for a key and lists one row per phase in six columns.
    /// </summary>
    internal class WorkPhaseTableSource : ReportTableBase
    {
        public override string ScheduleName => "JobPhases";

        public override string SheetTitle => "DDE99812-CF1F-4E28-A5F6-CB60F92CE003";

        protected override void LoadTable(string key, out string columnString, out System.Data.DataTable dataTable)
        {
            Core.Revit.LorbenixApi.Responses.WorkPhase[] workPhases = LorbenixClient.GetWorkPhases(key);
            // columnString carries the JSON of the raw response alongside the table built below.
            columnString = JsonHelper.Serialize(workPhases);
            dataTable = new System.Data.DataTable(this.GetTableName());

            dataTable.Columns.Add("entity_code");
            dataTable.Columns.Add("phase_abbrevation");
            dataTable.Columns.Add("phase_code");
            // This column is typed bool, so Rows.Add converts each step_type value to bool.
            dataTable.Columns.Add("step_type", typeof(bool));
            dataTable.Columns.Add("Location");
            dataTable.Columns.Add("Id");

            foreach (Core.Revit.LorbenixApi.Responses.WorkPhase workPhase in workPhases)
            {
                // Values are positional, so their order must match the order in which the columns
                // were added above.
                dataTable.Rows.Add(workPhase.entity_code,
                                   workPhase.phase_abbrevation,
                                   workPhase.phase_code,
                                   workPhase.step_type,
                                   workPhase.location,
                                   workPhase.Id);
            }
        }
    };

    internal class LocationTableSource : ReportTableBase
    {
        public override string ScheduleName => "JobSchedule";

        public override string SheetTitle => "B92B2F86-2416-46F2-83A8-7C49DEF04BDF";

        /// <summary>
        /// Names of the columns that hold the location code and the unsplit workdays string.
        /// </summary>
        internal struct ColumnHeaders
        {
            public static string ColumnKey => "Location";
            public static string ColumnLabel => "ScheduledWorkdays";
        }

        protected override void LoadTable(string key, out string columnString, out System.Data.DataTable dataTable)
        {
            Core.Revit.LorbenixApi.Responses.Location[] locations = LorbenixClient.GetLocations(key);
            columnString = JsonHelper.Serialize(locations);
            string[] separators = new[] { "," };

            // Splitting drops empty entries, so "Mon,,Tue" gives two parts. A duplicate or null
            // location code makes ToDictionary throw.
            var scheduledWorkdaysByLocationCode = locations
                .ToDictionary(item => item.Code, item => item.ScheduledWorkdays.Split(separators, StringSplitOptions.RemoveEmptyEntries));

            dataTable = new System.Data.DataTable(this.GetTableName());

            dataTable.Columns.Add("entity_code");
            dataTable.Columns.Add("phase_abbrevation");
            dataTable.Columns.Add("phase_code");
            dataTable.Columns.Add("step_type");
            dataTable.Columns.Add(ColumnHeaders.ColumnLabel);
            dataTable.Columns.Add("condition_code");
            dataTable.Columns.Add("condition_description");
            dataTable.Columns.Add("assembly_needed", typeof(bool));
            dataTable.Columns.Add(ColumnHeaders.ColumnKey);
            dataTable.Columns.Add("laydown_needed");
            dataTable.Columns.Add("Id");

            // Max throws on an empty sequence, so with no locations the table gets no numbered
            // columns.
            if (scheduledWorkdaysByLocationCode.Any())
            {
                // The widest location sets the column count. For example, locations with 2 and 3
                // parts produce ScheduledWorkdays_1 to ScheduledWorkdays_3.
                var maxScheduledWorkdaysCount = scheduledWorkdaysByLocationCode.Values.Max(item => item.Length);
                for (int i = 1; i <= maxScheduledWorkdaysCount; i++)
                {
                    dataTable.Columns.Add(FormatIndex(i));
                }
            }

            foreach (Core.Revit.LorbenixApi.Responses.Location location in locations)
            {
                // The location code goes into the Location column, and the unsplit workdays string
                // is also kept in the ScheduledWorkdays column.
                var newRow = dataTable.Rows.Add(location.EntityCode,
                                                location.PhaseAbbreviation,
                                                location.PhaseName,
                                                location.Stage,
                                                location.ScheduledWorkdays,
                                                location.ConditionCode,
                                                location.ConditionDescription,
                                                location.AssemblyResourceNeeded,
                                                location.Code,
                                                location.LaydownResourceNeeded,
                                                location.Id);

                var scheduledWorkdays = CollectionHelper.GetValueOrDefault(scheduledWorkdaysByLocationCode, location.Code, Array.Empty<string>());
                // Only this location's own parts are written. For example, a row with 2 parts
                // leaves ScheduledWorkdays_3 as DBNull.
                for (int i = 1; i <= scheduledWorkdays.Length; i++)
                {
                    newRow[FormatIndex(i)] = scheduledWorkdays[i - 1];
                }
            }
        }

        /// <summary>
        /// Numbering is 1-based, so 3 gives "ScheduledWorkdays_3". Column creation and row filling
        /// both use this method, which keeps their names in step.
        /// </summary>
        internal static string FormatIndex(int number) => string.Format("ScheduledWorkdays_{0}", number);
    }
}
