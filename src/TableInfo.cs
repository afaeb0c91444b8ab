/*
 * Defines a serializable table record that keeps its rows as GZip-compressed XML text in Data. Its
 * DataTable property decompresses that text on read and compresses it on write, and free-form
 * metadata is stored compressed in the same way. A change tracker checks the Name through
 * BuildNameQuery and gives a message when the name is empty or holds rejected characters. Static
 * helpers read every file in a directory as an array of tables and list their names. A ribbon
 * command opens the tables configuration form for the active document and then loads the tables
 * again into the reporting application.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Reporting;
using alleBex.Core.Revit.UI;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace alleBex
{
    namespace Core.Revit.Reporting
    {
        [Serializable()]
        public class TableInfo : RecordBase, IStatusProvider
        {
            /// <summary>
            /// The tracker is left out of serialized output and is created only in the
            /// parameterless constructor.
            /// </summary>
            [NonSerialized()]
            private readonly ChangeTracker __StatusInfo;
            public TableInfo()
            {
                // BuildNameQuery is passed as the tracker's check, so the status message follows
                // whatever Name holds at the time of the check.
                __StatusInfo = new ChangeTracker(true, () => BuildNameQuery());
            }

            /// <summary>
            /// Returns null when Name passes; otherwise it returns a localized message that uses
            /// the property's display name. An empty name is reported before any character check
            /// runs.
            /// </summary>
            private string BuildNameQuery()
            {
                if (StringExtensions.IsNullOrEmpty(Name))
                {
                    return "{0} is required.".LocalizeFormat(GridBinder.GetDisplayName<TableInfo, string>(this, x => x.Name));
                }
                else if (Name.Any(data => char.IsControl(data) || data == 65039))
                {
                    return "{0} contains invalid characters.".LocalizeFormat(GridBinder.GetDisplayName<TableInfo, string>(this, x => x.Name));
                }
                return null;
            }

            public string Name { get; set; }
            public string Description { get; set; }
            public bool ReadOnly { get; set; }
            public DateTime DataLastUpdatedOn { get; set; }
            public string Data { get; set; }
            internal DataTable DataTable
            {
                get
                {
                    // Each read builds a new DataTable from the stored text, so edits to the
                    // returned table are lost unless it is assigned back.
                    var dataTable_Local = new DataTable();
                    // A null result from decompression is read as an empty string.
                    TableSerializer.ReadXml(dataTable_Local, StringExtensions.DecompressGZip(Data, true) ?? "");
                    dataTable_Local.Namespace = Name;
                    return dataTable_Local;
                }
                set
                {
                    if (value != null)
                    {
                        value.Namespace = Name;
                    }
                    // The timestamp changes on every assignment, including null, which sets Data
                    // to null through CompressTable.
                    DataLastUpdatedOn = DateTime.Now;
                    Data = CompressTable(value);
                }
            }
            internal static string CompressTable(DataTable arg)
            {
                if (arg is null) { return null; }
                // Table data uses Optimal compression, while Metadata uses Fastest.
                return arg.WriteXml().CompressGZip(System.IO.Compression.CompressionLevel.Optimal);
            }
            public string MetadataValue { get; set; }
            internal string Metadata
            {
                // A null MetadataValue gives null Metadata, and assigning null stores null.
                get { return MetadataValue?.DecompressGZip(true); }
                set { MetadataValue = value?.CompressGZip(System.IO.Compression.CompressionLevel.Fastest); }
            }
            public ChangeTracker StatusInfo
            {
                get { return __StatusInfo; }
            }

            /// <summary>
            /// The name that a PowerShell rule keeps for the table, in its list of table names, and the
            /// name that grid data is added to the table under.
            /// </summary>
            internal string VariableName => Name;

            internal string DataTableName => Name;

            /// <summary>
            /// Reads the tables kept in the directory, each file holding tables as the export writes
            /// them; a file that does not read as tables is passed over.
            /// </summary>
            internal static TableInfo[] ReadTables(string directory)
            {
                // A missing directory gives an empty array instead of an exception.
                if (!Directory.Exists(directory))
                {
                    return Array.Empty<TableInfo>();
                }
                // All files are merged into one array, so tables with the same Name in different
                // files are all kept. A file whose read returns null adds nothing.
                return Directory.GetFiles(directory)
                    .SelectMany(path => JsonHelper.ReadFile<TableInfo[]>(path, false) ?? Array.Empty<TableInfo>())
                    .ToArray();
            }

            internal static string[] GetTableNames(string directory)
            {
                return ReadTables(directory).Select(table => table.Name).ToArray();
            }
        }
    }
}
namespace alleBex
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    class ConfigureTablesCommand : RibbonCommandBase
    {
        protected override string ButtonText => "Launch Table Configurator";
        protected override string Tooltip => "Provides a visual interface for configuring tables.".LocalizeFormat(new ParameterSyncCommand().InternalName);
        internal static string HelpLinkUrl { get; set; }
        public override string HelpTopic => "http://help.alleBexAEC.com/Tables/";
        public override Stream IconResource => Resources.Bitmaps.CmdConfigureTables.GetResourceStreamFromBytes();

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var document = commandData.Application.ActiveUIDocument.Document;
            // The tables are loaded again for the document once this call returns, whatever its
            // result.
            var dialogResult = DocumentStorageExtensions.ShowConfigurationForm<TablesConfigurationData>(document);
            ReportingApplication.LoadTables(document);
            return Result.Succeeded;
        }
    }
}
