using System;
using System.Reflection;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Linq;
using alleBex.Core.Revit.Spooling.Forms;
using Xunit;

namespace alleBex.Tests
{
    public class SpoolTests
    {
        /// <summary>
        /// Every spool command first calls ShowSpoolWarning, which queues the reset of its flag
        /// unless a warning is already waiting; queuing ends in the foreground-window handoff
        /// (user32), which Mono on Linux lacks. Here a warning is already waiting.
        /// </summary>
        static SpoolTests()
        {
            typeof(SpoolSheetManager).GetProperty("IsSpoolWarningPending", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        }

        /// <summary>Two connected pipes, members of the spool assembly 8.</summary>
        private static TestModel Spool() => ModelBuilder.Plan()
            .Pipe(100, 0, 10, fields: new { assembly = 8 })
            .Pipe(101, 10, 20, connectedTo: 100, fields: new { assembly = 8 })
            .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1")
            .Open();

        /// <summary>The spooling selection filter lets pipes and assemblies through, as the user sets it up.</summary>
        private static TestModel Spooling(TestModel model)
        {
            string filter = new SelectionFilter { CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves, (int)BuiltInCategory.OST_Assemblies } }.SerializeFilter();
            model.Document.StoreConfigurationData(new SelectionConfigurationData { FeatureSelectionInfos = new[] { new FeatureSelectionInfo { Feature = SelectionConfigurationFeatures.Spooling, SelectionFilterData = filter } } });
            return model;
        }

        /// <summary>The product's spool-name (sheet number) parameter.</summary>
        private static object SpoolName(string value) => ModelBuilder.Parameter(ParameterIds.GetString(21966), value);

        private static void AnswerYes(System.Windows.Forms.Form box) =>
            System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Windows.Forms.Button>(box.Controls), b => b.Text.Replace("&", "") == "Yes").PerformClick();

        private static int Sheets(TestModel model) => new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).GetElementCount();

        /// <summary>The spool name of spool 8 and its sheet: spool names begin with the product's prefix.</summary>
        private static readonly string Named = ParameterIds.GetString(21953) + "1";

        /// <summary>
        /// Two spool assemblies on level 10, spool 8 named with its sheet, spool 9 not yet named;
        /// pipes 100 and 101 are their parts, pipe 102 is in no spool, and the title block family
        /// TB is loaded with its types A0 and A1.
        /// </summary>
        private static TestModel Spools() => Spooling(ModelBuilder.Plan()
            .Pipe(100, 0, 10, fields: new { assembly = 8, parameters = new[] { SpoolName(Named) } })
            .Pipe(101, 20, 30, fields: new { assembly = 9, parameters = new[] { SpoolName("") } })
            .Pipe(102, 40, 50, fields: new { parameters = new[] { SpoolName("") } })
            .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1", new { level = 10, parameters = new[] { SpoolName(Named) } })
            .Add(9, "AssemblyInstance", "OST_Assemblies", "Spool 2", new { level = 10, parameters = new[] { SpoolName("") } })
            .Add(30, "Family", "OST_TitleBlocks", "TB")
            .Add(29, "FamilySymbol", "OST_TitleBlocks", "A0", new { family = 30, active = true })
            .Add(31, "FamilySymbol", "OST_TitleBlocks", "A1", new { family = 30, active = true })
            .Add(20, "ViewSheet", null, Named, new { sheetNumber = Named, parameters = new[] { SpoolName(Named) } })
            .Open());

        /// <summary>
        /// The start hands the Spool Manager its form, which lists the spools and packages when it
        /// is made and binds both grids when it is shown. The spools come from the spool cache,
        /// which reads only a document that RevitExtensions.HasOwnedWorksets passes: an unsaved one
        /// or one whose file is named as the hidden string 172921, so a saved model lists none. The
        /// packages are read from the parts: spool 8's package, with its sheet. (The form's Shown
        /// handler is run directly: under Mono a dialog that throws while showing leaves later
        /// dialogs unanswerable.)
        /// </summary>
        [Fact]
        public void SpoolManager_Shown_ListsThePackagesButNoSpoolsOfASavedModel()
        {
            new alleBexMechanical.MechanicalApplication().InitializeRibbon(ModelBuilder.Controlled, "Tab");
            Spools();

            using (var form = (SpoolManager<SpoolManagerData>)SpoolManagerCommand.GetSpoolManagerForm())
            {
                form.GetType().GetMethod("OnFormShown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

                Assert.Empty((System.Collections.IEnumerable)Dialogs.Find<DevExpress.XtraGrid.GridControl>(form, "SpoolsGridControl").DataSource);
                SheetRecord package = Assert.Single(((System.Collections.IEnumerable)Dialogs.Find<DevExpress.XtraGrid.GridControl>(form, "PreFabPackagesGridControl").DataSource).Cast<SheetRecord>());
                Assert.Equal(Named, package.Name);
                Assert.Equal(20, package.ViewSheet.Id.IntegerValue);
            }
        }

        /// <summary>
        /// The Spool Manager as the start hands it over, on an unsaved model (the only kind whose
        /// spools it lists): it stays open once painted and shows its columns. Generate sheets on
        /// the selected spool 9 asks for the title block, offering the model's; its OK gives that
        /// spool alone a sheet of the chosen family and type, after which its row is done, so
        /// closing asks nothing.
        /// </summary>
        [Fact]
        public void SpoolManager_GenerateSheets_GivesTheSelectedSpoolASheetOfTheChosenTitleBlock()
        {
            Started.Ensure();
            TestModel model = Spools();
            typeof(Document).GetProperty("PathName").SetValue(model.Document, "");
            string[] offered = null;
            using (Dialogs dialogs = Dialogs.Answer<SpoolManager<SpoolManagerData>>(form =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(form, "SpoolsGridControl").MainView;
                form.Refresh();
                Assert.False(form.IsDisposed);
                Assert.Contains(view.Columns["TitleBlock"], view.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>());
                int row = Enumerable.Range(0, view.RowCount).Single(handle => ((SpoolManagerData)view.GetRow(handle)).SpoolId.IntegerValue == 9);
                view.ClearSelection();
                view.SelectRow(row);
                using (Dialogs.Answer<Core.Revit.Sheets.Forms.GenerateSheetDialog>(prompt =>
                {
                    var family = Dialogs.Find<DevExpress.XtraEditors.ComboBoxEdit>(prompt, "TitleBlockComboEdit");
                    var type = Dialogs.Find<DevExpress.XtraEditors.ComboBoxEdit>(prompt, "TitleBlockTypeComboEdit");
                    family.SelectedIndex = family.Properties.Items.IndexOf("TB");
                    offered = type.Properties.Items.Cast<string>().ToArray();
                    type.SelectedIndex = type.Properties.Items.IndexOf("A1");
                    Dialogs.Click(prompt, "OKButton");
                    // An OK that does not end the dialog would leave it open for good.
                    if (prompt.DialogResult != System.Windows.Forms.DialogResult.OK)
                        prompt.Close();
                }))
                {
                    ToolStripItems(form).First(item => item.Text == "GenerateSheetsButton.Caption").PerformClick();
                }
                Assert.False(((SpoolManagerData)view.GetRow(row)).IsTrackerActive());
                form.Close();
            }))
            {
                dialogs.CloseUnexpected = true;
                Assert.Equal(Result.Succeeded, Commands.Run(new SpoolManagerCommand(), model));
                Assert.Empty(dialogs.Closed);
            }

            Assert.Equal(new[] { "A0", "A1" }, offered);
            ViewSheet sheet = new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().Single(s => s.Id.IntegerValue != 20);
            Assert.Equal("Spool 2", sheet.SheetNumber);
            Assert.Equal("TB/A1", sheet.GetTitleBlock().Symbol.FamilyName + "/" + sheet.GetTitleBlock().Symbol.Name);
        }

        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.ToolStripItem> ToolStripItems(System.Windows.Forms.Control root) =>
            root.Controls.OfType<System.Windows.Forms.ToolStrip>().SelectMany(strip => strip.Items.Cast<System.Windows.Forms.ToolStripItem>())
                .Concat(root.Controls.Cast<System.Windows.Forms.Control>().SelectMany(ToolStripItems));

        [Fact]
        public void SpoolSheets_NoSpoolNameConfigured_CreatesNoSheet()
        {
            TestModel model = Spool();

            Assert.Equal(Result.Cancelled, Commands.Run(new SpoolSheetsCommand(), model));
            Assert.Equal(0, Sheets(model));
        }

        /// <summary>
        /// A part of the unnamed spool becomes a sheet under the next spool name, which is stamped
        /// on the spool and its parts and then counts up in the document.
        /// </summary>
        [Fact]
        public void SpoolSheets_OnePick_StampsTheSpoolAndMakesItsSheet()
        {
            TestModel model = Spools().Pick(101);
            model.Document.StoreConfigurationData(new SpoolGenerationData { NextSpoolName = "S-001", LastSelectedTitleBlock = "TB", LastSelectedTitleBlockType = "A1" });

            Assert.Equal(Result.Succeeded, Commands.Run(new SpoolSheetsCommand(), model));
            Assert.Equal("S-002", model.Document.GetConfiguration<SpoolGenerationData>().NextSpoolName);
            Assert.Equal(new[] { "S-001", "S-001" }, new[] { model[9], model[101] }.Select(SpoolNameReader.GetName));
            ViewSheet sheet = new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().Single(s => s.Id.IntegerValue != 20);
            Assert.Equal("S-001", sheet.SheetNumber);
        }

        /// <summary>Both sheet commands start with a pick; abandoning it ends them with nothing changed.</summary>
        [Fact]
        public void SheetAssignment_PickAbandoned_IsCancelled()
        {
            TestModel model = Spool();

            Assert.Equal(Result.Cancelled, Commands.Run(new ExportSheetsCommand(), model));
            Assert.Equal(Result.Cancelled, Commands.Run(new AllebexRibbonCommand(), model));
            Assert.Equal(0, Sheets(model));
        }
    
        /// <summary>The spool of the picked part gets its number written to it; its stale sheet goes.</summary>
        [Fact]
        public void AllebexRibbon_Confirmed_NumbersTheSpoolAndDropsItsOldSheet()
        {
            string number = ParameterIds.GetString(22022);
            TestModel model = Spooling(ModelBuilder.Plan()
                .Pipe(100, 0, 10, fields: new { assembly = 8, parameters = new[] { SpoolName("S-1"), ModelBuilder.Parameter(number, "") } })
                .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1", new { parameters = new[] { SpoolName("S-1") } })
                .Add(20, "ViewSheet", null, "S-1", new { parameters = new[] { SpoolName("S-1") } })
                .Open()).Pick(100);

            using (Dialogs.Answer<System.Windows.Forms.Form>(AnswerYes))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new AllebexRibbonCommand(), model));
            }
            Assert.Equal(0, Sheets(model));
            Assert.Equal(Properties.Resources.SingletonHolder9, model[100].LookupParameter(number).AsString());
        }
    
        /// <summary>
        /// A part of sheet S-1 picks the sheet; the second prompt opens with the sheet's spool
        /// preselected, and the user adds a loose part to it: the part takes the sheet's number and
        /// the spool keeps it.
        /// </summary>
        [Fact]
        public void ExportSheets_PickedPart_JoinsTheSheetAndKeepsItsContents()
        {
            TestModel model = Spools().Pick(100).PickMany(8, 102);

            using (new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportSheetsCommand(), model));
            }
            Assert.Equal(new[] { Named, Named, Named }, new[] { model[8], model[100], model[102] }.Select(SpoolNameReader.GetName));
        }
    
        /// <summary>
        /// The user adds a part of a new number and a part of another existing sheet, whose second
        /// part stays on it: only the new number is offered as a missing sheet, and agreeing to
        /// create it leaves the other sheet in place (its packaging is declined).
        /// </summary>
        [Fact]
        public void ExportSheets_PartOfAnotherSheet_KeepsThatSheet()
        {
            string other = ParameterIds.GetString(21953) + "2";
            TestModel model = Spooling(ModelBuilder.Plan()
                .Pipe(100, 0, 10, fields: new { parameters = new[] { SpoolName(Named) } })
                .Pipe(103, 20, 30, fields: new { parameters = new[] { SpoolName(other) } })
                .Pipe(104, 40, 50, fields: new { parameters = new[] { SpoolName(other) } })
                .Pipe(105, 60, 70, fields: new { parameters = new[] { SpoolName(ParameterIds.GetString(21953) + "3") } })
                .Add(20, "ViewSheet", null, Named, new { sheetNumber = Named, parameters = new[] { SpoolName(Named) } })
                .Add(21, "ViewSheet", null, other, new { sheetNumber = other, parameters = new[] { SpoolName(other) } })
                .Open()).Pick(100).PickMany(100, 103, 105);

            using (Dialogs dialogs = Dialogs.Answer<System.Windows.Forms.Form>(AnswerYes))
            {
                dialogs.CloseUnexpected = true;
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportSheetsCommand(), model));
                Assert.Single(dialogs.Closed);
            }
            Assert.NotNull(model[21]);
        }

        /// <summary>Both read the modifier key first, which needs WPF's Keyboard: Mono has no PresentationCore.</summary>
        [Fact]
        public void ModifierKeyCommands_StopOnWpfKeyboardUnderMono()
        {
            TestModel model = Spool();

            Assert.Throws<System.IO.FileNotFoundException>(() => Commands.Run(new FlowSequenceCommand(), model));
            Assert.Throws<System.IO.FileNotFoundException>(() => Commands.Run(new AutoTagAssembliesCommand(), model));
        }

        /// <summary>FlowSequence orders the picked parts outward from the first one, along their connections.</summary>
        [Fact]
        public void FlowSequence_OrdersPartsAlongTheirConnections()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Pipe(102, 20, 30, connectedTo: 101).Open();
            object[] arguments = { new[] { model[100], model[102], model[101] }, null, null };

            bool ordered;
            using (new Dialogs { CloseUnexpected = true })
                ordered = (bool)typeof(FlowSequenceCommand).GetMethod("TryOrderElements", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, arguments);

            Assert.True(ordered);
            Assert.Equal(new[] { 100, 101, 102 }, System.Linq.Enumerable.Select((Element[])arguments[1], e => e.Id.IntegerValue));
        }
    
        /// <summary>
        /// GenerateSpool first asks for the package; the dialog's designer reads an editor button
        /// kind from its resources under a hidden name, which yields nothing, so the job stops there.
        /// </summary>
        [Fact]
        public void GenerateSpool_StopsOnThePackageDialogsHiddenResourceName()
        {
            TestModel model = Spooling(Spool());

            Assert.Throws<NullReferenceException>(() => Commands.Run(new GenerateSpoolCommand(), model));
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(AssemblyInstance)).Where(a => a.Id.IntegerValue != 8));
        }
    
        /// <summary>The assembly editor pulls in a fitting that sits wholly between picked parts.</summary>
        [Fact]
        public void AutoTagAssemblies_FittingBetweenPickedParts_JoinsTheMembers()
        {
            TestModel model = ModelBuilder.Plan()
                .Pipe(100, 0, 10)
                .Add(101, "FamilyInstance", "OST_PipeFitting", "Elbow", new
                {
                    partType = "Elbow",
                    connectors = new[]
                    {
                        new { id = 0, origin = new[] { 10.0, 0, 10 }, direction = new[] { -1.0, 0, 0 }, domain = "DomainPiping", connectedTo = new[] { new[] { 100, 1 } } },
                        new { id = 1, origin = new[] { 20.0, 0, 10 }, direction = new[] { 1.0, 0, 0 }, domain = "DomainPiping", connectedTo = new int[0][] },
                    },
                })
                .Pipe(102, 20, 30, connectedTo: 101)
                .Open();
            var members = new System.Collections.Generic.List<Element> { model[100], model[102] };

            var result = (System.Collections.Generic.List<Element>)typeof(ElementSelectionCommand).GetMethod("FilterElements", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(new AutoTagAssembliesCommand(), new object[] { members });

            Assert.Equal(new[] { 100, 101, 102 }, result.Select(e => e.Id.IntegerValue).Distinct().OrderBy(id => id));
        }
    }
}
