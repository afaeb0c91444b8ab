using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Reporting;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Reports, tables, data profiles and the project archive.</summary>
    public class ReportsTests
    {
        /// <summary>The built-in data profiles are a hidden resource, so with nothing stored and no settings file the job stops there.</summary>
        [Fact]
        public void DataProfiles_NothingStored_StopsOnTheHiddenBuiltInDefaults()
        {
            TestModel model = ModelBuilder.Plan().Open();

            // Assert.Throws matches the exact type, so a subclass of Exception thrown here would
            // fail the test.
            Exception e = Assert.Throws<Exception>(() => Commands.Run(new DataProfilesCommand(), model));

            // The message names the configuration type whose defaults could not be read.
            Assert.Contains(nameof(DataProfilesConfigurationData), e.Message);
        }

        /// <summary>The profiles of the settings file are read, kept in the model, and the form accepts them.</summary>
        [Fact]
        public void DataProfiles_FromTheSettingsFile_Ok_KeepsThemInTheModel()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();
            // The path comes from an empty instance. The folder is created first because
            // File.WriteAllText does not create missing directories.
            string file = DocumentStorageExtensions.ResolveConfigurationPath(new DataProfilesConfigurationData());
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // One profile with a pipe-curve filter; its name is searched for in the stored text
            // below.
            File.WriteAllText(file, new DataProfilesConfigurationData { Definitions = new[] { new DataProfileDefinition { Name = "Pipe schedule", SelectionFilterData = new alleBex.Core.Revit.SelectionFilter.SelectionFilter { CategoryIds = new[] { (int)Autodesk.Revit.DB.BuiltInCategory.OST_PipeCurves } }.SerializeFilter() } } }.Instance);
            // The file is deleted in finally. Otherwise it would outlive this test, and a test
            // expecting no settings file would no longer stop on the built-in defaults.
            try
            {
                using (Dialogs dialogs = Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton")))
                {
                    Assert.Equal(Result.Succeeded, Commands.Run(new DataProfilesCommand(), model));
                    // The form is hidden again after its OK, so it was closed rather than left
                    // open.
                    Assert.False(dialogs.Answered[0].Visible);
                }
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Contains("Pipe schedule", model.Stored);
        }

        /// <summary>The reports form fills its editors through the data integration API, whose licence check stays in force.</summary>
        [Fact]
        public void Reports_FormStopsOnTheDataApiLicence()
        {
            TestModel model = ModelBuilder.Plan().Open();
            // An empty profile set is stored so the command gets past the profile lookup that
            // stops the first test.
            DocumentStorageExtensions.StoreConfigurationData(model.Document, new DataProfilesConfigurationData());
            Exception shown = null;
            // The licence error is thrown inside the form's message loop. It reaches
            // Application.ThreadException, not the caller of Commands.Run, so the handler records
            // it.
            System.Threading.ThreadExceptionEventHandler handler = (sender, e) => shown = e.Exception;
            Application.ThreadException += handler;
            try
            {
                // BeginInvoke defers the OK click until the form's loop is running.
                using (Dialogs dialogs = Dialogs.Answer<Form>(f => f.BeginInvoke((Action)(() => Dialogs.Click(f, "OKButton")))))
                {
                    dialogs.CloseUnexpected = true;
                    Commands.Run(new ReportsCommand(), model);
                }
            }
            finally
            {
                // The event is static, so the handler is removed even when the run throws.
                Application.ThreadException -= handler;
            }

            // The exact type InvalidOperationException is required, not just any exception.
            Assert.Contains("not licensed", Assert.IsType<InvalidOperationException>(shown).Message);
        }

        [Fact]
        public void ConfigureTables_Ok_StoresTheTablesInTheModel()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            using (Dialogs dialogs = Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ConfigureTablesCommand(), model));
                // OK on the single form is enough; no second form is shown.
                Assert.Single(dialogs.Answered);
            }

            // The stored text holds the tables under the field name followed by "=".
            Assert.Contains(new TablesConfigurationData().RevitFieldName + "=", model.Stored);
        }

        /// <summary>
        /// A stored table opened with the tables form's Edit table: a cell edited in the editor
        /// that a click opens and a row typed into the new-item row are in the stored table after
        /// both forms' OK; a table named in the tables grid's new-item row is stored too.
        /// </summary>
        [Fact]
        public void ConfigureTables_EditTable_KeepsTheEditedCell()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            // Table T has one column A and one row "x".
            var data = new System.Data.DataTable("T");
            data.Columns.Add("A");
            data.Rows.Add("x");
            var table = new TableInfo { Name = "T" };
            table.DataTable = data;
            model.Document.StoreConfigurationData(new TablesConfigurationData { TableSources = new[] { table } });
            using (Dialogs.Answer<Form>(f =>
            {
                var tables = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(f, "TablesGridControl").MainView;
                ToolStripItem edit = f.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(dock => dock.Controls.OfType<ToolStrip>())
                    .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Text == "EditTableButtonItem.Caption");
                // Row 0 is selected so Edit table opens T.
                tables.SelectRow(0);
                using (Dialogs.Answer<Core.Revit.Reporting.Forms.TableDataDialog>(d =>
                {
                    var view = (DevExpress.XtraGrid.Views.Base.ColumnView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(d, "DataGridControl").MainView;
                    // Row 0 changes from "x" to "q". CloseEditor commits the cell before the next
                    // edit.
                    Dialogs.ShowEditor(view, 0, "A").EditValue = "q";
                    view.CloseEditor();
                    // A row typed into the new-item row is only added once UpdateCurrentRow
                    // commits it.
                    Dialogs.ShowEditor(view, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "A").EditValue = "n";
                    view.UpdateCurrentRow();
                    Dialogs.Click(d, "OKButton");
                }))
                {
                    // The click opens the table dialog, which the handler above answers.
                    edit.PerformClick();
                }
                // A table named in the new-item row has no data yet: Edit table opens it empty.
                Dialogs.ShowEditor(tables, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "Name").EditValue = "U";
                tables.UpdateCurrentRow();
                using (Dialogs.Answer<Core.Revit.Reporting.Forms.TableDataDialog>(d => Dialogs.Click(d, "OKButton")))
                {
                    edit.PerformClick();
                }
                Assert.True(Dialogs.Reachable(edit.Owner));
                Assert.True(Dialogs.Reachable(Dialogs.Find<DevExpress.XtraEditors.SimpleButton>(f, "OKButton")));
                Dialogs.Click(f, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ConfigureTablesCommand(), model));
            }

            TableInfo[] stored = model.Document.GetConfiguration<TablesConfigurationData>().TableSources.ToArray();
            // "x" is replaced by "q", and "n" follows as the added row.
            Assert.Equal(new object[] { "q", "n" }, stored[0].DataTable.Rows.Cast<System.Data.DataRow>().Select(row => row["A"]));
            // U is stored after T, in the order the tables were added.
            Assert.Equal("U", stored[1].Name);
        }

        [Fact]
        public void Archive_CopiesTheProjectFolderToTheChosenFolder()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            string source = Path.Combine(model.Folder, "project");
            string target = Path.Combine(model.Folder, "archive");
            Directory.CreateDirectory(Path.Combine(source, "families"));
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(source, "notes.txt"), "notes");
            File.WriteAllText(Path.Combine(source, "families", "valve.rfa"), "family");

            // The first folder answer is the project to copy, the second the target.
            using (new Dialogs().ThenFolder(source).ThenFolder(target))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportCommand2(), model));
            }

            Assert.Equal("notes", File.ReadAllText(Path.Combine(target, "notes.txt")));
            // Subfolders are copied with their files.
            Assert.Equal("family", File.ReadAllText(Path.Combine(target, "families", "valve.rfa")));
        }

        [Fact]
        public void Archive_TargetInsideTheSource_IsRefusedAndAskedAgain()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            string source = Path.Combine(model.Folder, "project");
            Directory.CreateDirectory(Path.Combine(source, "inside"));
            File.WriteAllText(Path.Combine(source, "notes.txt"), "notes");

            // The answers are the source, a target inside it, then two forms closed.
            using (Dialogs dialogs = new Dialogs().ThenFolder(source).ThenFolder(Path.Combine(source, "inside")).Then<Form>(f => f.Close()).Then<Form>(f => f.Close()))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new ExportCommand2(), model));
                // Two folder picks and two forms: all four answers are used, and the run ends
                // Cancelled.
                Assert.Equal(4, dialogs.Answered.Count);
            }

            // Nothing is copied into the folder inside the source.
            Assert.False(File.Exists(Path.Combine(source, "inside", "notes.txt")));
        }
    }
}
