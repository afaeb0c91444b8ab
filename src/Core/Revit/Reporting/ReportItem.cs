/*
 * Builds and shows a DevExpress report from project data, and also stores the report's settings
 * and reports which required fields are missing. GenerateReport loads the primary profile, any
 * additional profiles and any configured tables into one DataSet. Each table passes through
 * AddSourceColumn, which adds the table's name to a shared ColumnState and, if the table has no
 * rows, also adds its source name to the missing list. It then loads or creates the .repx layout,
 * points existing lookup parameters at the new data, sets hidden parameters and opens either the
 * designer or the preview.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Reporting
{
    [Serializable]
    public class ReportItem : RecordBase, IStatusProvider
    {
        #region  private member variables

        /// <summary>
        /// Excluded from serialization; the constructor creates it each time an instance is
        /// constructed.
        /// </summary>
        [NonSerialized] private readonly ChangeTracker _statusInfo;

        #endregion

        internal const string ReportFileExtension = ".repx";

        public ReportItem()
        {
            // BuildStatus is handed to the tracker as the callback that produces the current
            // validation message.
            _statusInfo = new ChangeTracker(true, BuildStatus);
        }

        #region  public properties

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Kept out of XML so only the raw Description is stored; a null Description reads back as
        /// an empty string, and setting this writes the raw value straight to Description.
        /// </summary>
        [XmlIgnore]
        public string DescriptionDisplay
        {
            get => (Description == null ? null : StringExtensions.SplitJoinWords(Description, Environment.NewLine)) ?? string.Empty;
            set => Description = value;
        }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        public string ProfileName { get; set; }

        public bool ShowParameterPrompt { get; set; }

        public string[] AdditionalProfileNames { get; set; } = Array.Empty<string>();

        public string[] DataTableNames { get; set; } = Array.Empty<string>();

        public string ReportFilePath { get; set; }

        #endregion

        /// <summary>
        /// Checked against the file system on every read, so the answer can change between uses
        /// within one GenerateReport call.
        /// </summary>
        internal bool ReportFileExists => File.Exists(ReportFilePath);

        #region  public calculated properties

        public ChangeTracker StatusInfo => _statusInfo;

        #endregion

        #region  private methods

        /// <summary>
        /// Returns a message for only the first missing field, checked in the order Name,
        /// ProfileName, ReportFilePath, or null when all three are set.
        /// </summary>
        private string BuildStatus()
        {
            if (StringExtensions.IsNullOrEmpty(Name))
                return string.Format("{0} must be specified", GridBinder.GetDisplayName(this, r => r.Name));

            if (StringExtensions.IsNullOrEmpty(ProfileName))
                return string.Format("{0} must be specified", GridBinder.GetDisplayName(this, r => r.ProfileName));

            if (StringExtensions.IsNullOrEmpty(ReportFilePath))
                return string.Format("{0} must be specified", GridBinder.GetDisplayName(this, r => r.ReportFilePath));

            return null;
        }

        #endregion

        #region  internal methods

        internal void GenerateReport(bool designMode = false)
        {
            // Because && binds tighter than ||, a missing file is accepted only in design mode,
            // while the extension check applies in both modes; a missing "a.repx" passes in design
            // mode, and "a.xml" always throws.
            if (!ReportFileExists && !designMode || !StringExtensions.ContainsInvariant(Path.GetExtension(ReportFilePath), ReportFileExtension))
                throw new InvalidOperationException(string.Format("Cannot export report, the template must be an existing {0} file:" + "\n\t" + ReportFilePath, ReportFileExtension));

            // Both lists must exist before the first AddSourceColumn call, which appends to them.
            ColumnState state;
            state.ColumnNames = new List<string>();
            state.MissingColumns = new List<string>();
            string profilesSource = new DataProfilesCommand().InternalName;
            string tablesSource = new ConfigureTablesCommand().InternalName;
            // The primary table is named "AECObject" to match the DataMember set on the report
            // further down.
            DataTable primaryTable = Integration.API.GetData(ResourceSource.Document, ProfileName, null).GetAsDataTable("AECObject");
            DataSet dataSource = new DataSet("ReportData");
            dataSource.Tables.Add(AddSourceColumn(primaryTable, profilesSource, ProfileName, ref state));

            // Additional profile tables are named from a 1-based index, so the second entry
            // becomes "Profile2".
            foreach ((int tableIndex, string tableName) in AdditionalProfileNames.WithIndex())
            {
                DataTable table = Integration.API.GetData(ResourceSource.Document, tableName, null)
                    .GetAsDataTable(string.Format("{0}{1}", "Profile", tableIndex + 1));
                dataSource.Tables.Add(AddSourceColumn(table, profilesSource, tableName, ref state));
            }

            foreach ((int tableIndex, string tableName) in DataTableNames.WithIndex())
            {
                // The copy is renamed and gains a column, so the table returned by GetTable itself
                // is left unchanged.
                DataTable table = API.GetTable(ResourceSource.Document, tableName, out _).Copy();
                table.TableName = string.Format("{0}{1}", "Table", tableIndex + 1);
                dataSource.Tables.Add(AddSourceColumn(table, tablesSource, tableName, ref state));
            }

            // Raised only after every table is loaded, so the message lists each source that
            // returned no rows.
            if (state.MissingColumns.Any())
            {
                throw new Exception($"Report contains invalid summary table definitions:\n\t{string.Join("\n\t", state.MissingColumns)}");
            }

            XtraReport report = ReportFileExists ? XtraReport.FromFile(ReportFilePath, true) : new XtraReport();

            // With no template on disk, a layout with one header label and one bound detail label
            // per column is created and saved to ReportFilePath, so later runs load that file
            // instead.
            if (!ReportFileExists && designMode)
            {
                Logger.Current?.LogInfo("Creating report template");
                PageHeaderBand headerBand = new PageHeaderBand { HeightF = 25F };
                DetailBand detailBand = new DetailBand { HeightF = 25F };
                // The Source column added earlier and the Id column are left out of the generated
                // layout.
                DataColumn[] nonLookupColumns = primaryTable.Columns.Cast<DataColumn>()
                    .Where(c => !new[] { Integration.API.IdColumnName, "Source" }.Contains(c.ColumnName)).ToArray();
                if (nonLookupColumns.Length > 100)
                {
                    Logger.Warn(string.Format("WARNING: This report template contains more than {0} primary columns. Only the first {0} columns will be populated.", 100),
                        new ReportsCommand().InternalName);
                }

                // Each column is placed 120 units to the right of the previous one, so the third
                // column starts at x = 240.
                int x = 0;
                foreach (DataColumn column in nonLookupColumns.Take(100))
                {
                    Logger.Current?.LogInfo(string.Format("Adding column {0}", column.ColumnName));
                    XRLabel headerLabel = new XRLabel { Text = column.ColumnName, Left = x };
                    headerBand.Controls.Add(headerLabel);
                    XRLabel detailLabel = new XRLabel();
                    detailLabel.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + column.ColumnName + "]"));
                    detailLabel.Left = x;
                    detailBand.Controls.Add(detailLabel);
                    x += 120;
                }

                report.Bands.Add(headerBand);
                report.Bands.Add(detailBand);
                report.SaveLayoutToXml(ReportFilePath);
            }

            report.SourceUrl = ReportFilePath;
            report.DataSource = dataSource;
            report.DataMember = "AECObject";

            // Taken before the new parameters are added, so the matching below sees only
            // parameters defined in the template.
            Parameter[] existingParameters = report.Parameters.Cast<Parameter>().ToArray();
            foreach (Parameter parameter in existingParameters)
            {
                // ColumnNames holds table names, so a lookup whose DataMember names one of the
                // built tables is rebound to this run's DataSet.
                if (parameter.LookUpSettings is DynamicListLookUpSettings lookUpSettings
                    && state.ColumnNames.Contains(lookUpSettings.DataMember))
                    lookUpSettings.DataSource = dataSource;
            }

            // Hidden values passed to the template: the file path and this item's grouping and
            // description text.
            Parameter[] parameters =
            {
                new Parameter
                {
                    Name = "DataSourcePath",
                    Value = ReportFilePath,
                    Visible = false,
                },
                new Parameter
                {
                    AllowNull = true,
                    Name = "Group",
                    Value = Group,
                    Visible = false,
                },
                new Parameter
                {
                    AllowNull = true,
                    Name = "SubGroup",
                    Value = SubGroup,
                    Visible = false,
                },
                new Parameter
                {
                    AllowNull = true,
                    Name = "Description",
                    Value = DescriptionDisplay,
                    Visible = false,
                }
            };

            foreach (Parameter parameter in parameters)
            {
                // An existing template parameter of the same name is updated in place instead of
                // added a second time.
                if (existingParameters.FirstOrDefault(p => p.Name == parameter.Name) is { } reportParameter)
                {
                    reportParameter.Value = parameter.Value;
                    reportParameter.Visible = parameter.Visible;
                }
                else
                {
                    report.Parameters.Add(parameter);
                }
            }

            report.RequestParameters = ShowParameterPrompt;

            if (designMode)
            {
                // The design tool is disposed as soon as the designer dialog closes.
                using (ReportDesignTool designTool = new ReportDesignTool(report))
                {
                    designTool.ShowDesignerDialog();
                }
            }
            else
            {
                report.ShowPreviewDialog();
            }
        }

        #endregion

        #region  private methods

        /// <summary>
        /// Passed by ref so every AddSourceColumn call adds to the same two lists.
        /// </summary>
        private struct ColumnState
        {
            public List<string> MissingColumns;
            public List<string> ColumnNames;
        }

        /// <summary>
        /// Adds a constant "Source" expression column reading "&lt;command&gt; - &lt;name&gt;", so
        /// each row names where it came from; a table with no rows is still added and returned, but
        /// its name is also recorded as missing.
        /// </summary>
        private static DataTable AddSourceColumn(DataTable table, string source, string name, ref ColumnState state)
        {
            if (table.Rows.Count == 0)
            {
                state.MissingColumns.Add(name);
            }

            state.ColumnNames.Add(table.TableName);
            table.Columns.Add("Source", typeof(string), TableSerializer.ToLiteral(source + " - " + name, true));

            return table;
        }
        #endregion
    }
}
