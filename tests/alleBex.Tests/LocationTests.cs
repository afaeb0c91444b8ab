/*
 * Tests location areas, point placement, the location configuration and the Location Breakdown
 * Manager, each on a small model built through ModelBuilder (a level with id 10 and its plan view
 * with id 3). Each test runs a command or form with Dialogs answering the modal forms it opens,
 * then reads element parameters, stored configuration or sheets back from the document. The
 * manager is modeless, so tests that use it call Started.Ensure first, find it in
 * Application.OpenForms and close it themselves. The grid-layout test saves and restores the
 * shared grid-state file around itself, because GridStateStore outlives a single test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Location areas and points.</summary>
    public class LocationTests
    {
        /// <summary>
        /// The point family (20) and its active symbol (30) carry the three empty instance
        /// parameters that placement writes into. Grid A runs along x from -10 to 10 and grid 1
        /// along y, so their only intersection is the origin.
        /// </summary>
        private static TestModel Grids() => ModelBuilder.Plan()
            .Add(20, "Family", "OST_GenericModel", "PointFamilyName")
            .Add(30, "FamilySymbol", "OST_GenericModel", "Point", new
            {
                family = 20,
                active = true,
                instanceParameters = new[] { ModelBuilder.Parameter("PointIdName", ""), ModelBuilder.Parameter("PointLayerName", ""), ModelBuilder.Parameter("PointDescriptionName", "") },
            })
            .Add(40, "Grid", "OST_Grids", "A", new { curve = new[] { new[] { -10.0, 0, 0 }, new[] { 10.0, 0, 0 } } })
            .Add(41, "Grid", "OST_Grids", "1", new { curve = new[] { new[] { 0.0, -10, 0 }, new[] { 0.0, 10, 0 } } })
            .Open();

        /// <summary>
        /// Filters by symbol id 30, so only placed points are counted and not other family
        /// instances; the array serves both Empty and Contains checks.
        /// </summary>
        private static FamilyInstance[] Points(TestModel model) =>
            new FilteredElementCollector(model.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(i => i.Symbol.Id.IntegerValue == 30).ToArray();

        /// <summary>The command first reads the modifier key through WPF's Keyboard, which Mono lacks: it stops before its dialog.</summary>
        [Fact]
        public void PlacePoint_StopsOnTheModifierKeyUnderMono()
        {
            TestModel model = Grids();

            // The exception escapes Commands.Run unwrapped, so the test sees the stop directly.
            Assert.Throws<System.IO.FileNotFoundException>(() => Commands.Run(new PlacePointCommand(), model));

            // The stop comes before any transaction places a point.
            Assert.Empty(Points(model));
        }

        /// <summary>What the command runs after the key: its dialog, the point type and its grid placement at the picked intersection.</summary>
        [Fact]
        public void PlacePoint_GridIntersection_PlacesNumberedPoints()
        {
            // The queued point answers the pick that the placement asks for; (0,0,0) is the grids'
            // intersection.
            TestModel model = Grids().PickPoint(0, 0, 0);
            var command = new PlacePointCommand();
            // The same data object is handed to the dialog, to the placement and to the symbol
            // lookup below.
            var data = new PointGenerationData();
            PointPlacementResult placement;
            using (Dialogs.Answer<PlacePointDialog>(d =>
            {
                // Numbering counts up from this text: two points are expected, named P1 and P2.
                Dialogs.Find<TextEdit>(d, "StartingPointNumberTextEdit").Text = "P1";
                Dialogs.Find<ComboBoxEdit>(d, "FamilyTypeComboBoxEdit").Text = "Point";
                Dialogs.Find<CheckEdit>(d, "GridPointCheckEdit").Checked = true;
                // With North and East ticked, the points land one unit from the intersection:
                // (0,1,0) for north and (1,0,0) for east, as asserted below.
                Dialogs.Find<CheckBox>(d, "NorthCheckBox").Checked = true;
                Dialogs.Find<CheckBox>(d, "EastCheckBox").Checked = true;
                Dialogs.Click(d, "OKButton");
            }))
            {
                // Called directly rather than through the command, which would stop on the
                // modifier key first; the answer above runs inside this call.
                placement = PlacePointDialog.ShowPlacementDialog(command, data, null);
            }
            // The symbol is resolved by the type name held in data.DefaultPumpType; the out value
            // is not needed here.
            FamilySymbol symbol = RevitFamilyHelper.GetOrLoadFamilySymbol(model.Document, data.DefaultPumpType, out _);

            // A non-public method, invoked by name with its argument order: UI document, data,
            // placement result, a list of strings, symbol. Renaming it or changing its parameters
            // breaks this call only at run time.
            object placed = typeof(PlacePointCommand).GetMethod("PlaceAtGridIntersections", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(command, new object[] { model.UIDocument, data, placement, new List<string>(), symbol });

            // The boxed result is compared with false, as the method returns in this case while
            // the two points are still placed.
            Assert.Equal(false, placed);
            FamilyInstance[] points = Points(model);
            // Sorting makes the check independent of the order in which the points are created.
            Assert.Equal(new[] { "P1", "P2" }, points.Select(p => p.LookupParameter("PointIdName").AsString()).OrderBy(n => n));
            Assert.Contains(points, p => ((LocationPoint)p.Location).Point.IsAlmostEqualTo(new XYZ(0, 1, 0)));
            Assert.Contains(points, p => ((LocationPoint)p.Location).Point.IsAlmostEqualTo(new XYZ(1, 0, 0)));
        }

        [Fact]
        public void AssignLocation_PromptCancelled_IsCancelled()
        {
            TestModel model = Grids();
            // Cancel_Button is pressed on the options prompt before any scope is chosen.
            using (Dialogs.Answer<AssignLocationOptionsPrompt>(d => Dialogs.Click(d, "Cancel_Button")))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new AssignLocationCommand(), model));
            }

            // No change was committed to the document before the cancel.
            Assert.False(model.Document.IsModified);
        }

        /// <summary>
        /// Two ticked location boxes, the small one inside the large one: the small one's id is nested
        /// under the large one's and written onto the pipe inside it.
        /// </summary>
        [Fact]
        public void AssignLocation_TickedLocations_WriteNestedIdsOntoTheElementsInside()
        {
            // Every location box carries the family name Location_eV_LBS through the built-in
            // family-name parameter, matching family 60; only its layout differs between the two
            // boxes.
            object[] parameters(string layout) => new[]
            {
                ModelBuilder.Parameter("eV_LBS_Name", ""), ModelBuilder.Parameter("eV_LBS_Type", "Zone"),
                ModelBuilder.Parameter("eV_LBS_Layout", layout), ModelBuilder.Parameter("eV_LBS_Collected", 1),
                ModelBuilder.Parameter("Family", "Location_eV_LBS", "ALL_MODEL_FAMILY_NAME"),
            };
            // The pipe's empty location fields, which the command fills in.
            object[] written = { ModelBuilder.Parameter("eV_LBS_Name", ""), ModelBuilder.Parameter("eV_LBS_Type", ""), ModelBuilder.Parameter("eV_LBS_Layout", "") };
            // Box A spans x -1..10, y -5..5, z -1..10; box B spans x 1..4, y -2..2, z 1..4 and
            // lies wholly inside A. Pipe 100 runs along x from 2 to 3 at height 2, inside both
            // boxes.
            TestModel model = ModelBuilder.Plan()
                .Add(60, "Family", "OST_GenericModel", "Location_eV_LBS")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Box", new { family = 60, active = true })
                .Add(70, "FamilyInstance", "OST_GenericModel", "A", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { -1.0, -5, -1 }, new[] { 10.0, 5, 10 } }, parameters = parameters("L1") })
                .Add(71, "FamilyInstance", "OST_GenericModel", "B", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 1.0, -2, 1 }, new[] { 4.0, 2, 4 } }, parameters = parameters("L2") })
                .Pipe(100, 2, 3, 2, fields: new { parameters = written })
                .Open();
            using (Dialogs.Answer<AssignLocationOptionsPrompt>(d =>
            {
                // Existing locations is the scope chosen; then both listed boxes are ticked.
                Dialogs.Find<RadioGroup>(d, "ScopeRadioGroup").EditValue = SelectionScope.ExistingLocations;
                CheckedListBoxControl list = Dialogs.Find<CheckedListBoxControl>(d, "LocationsCheckedListBoxControl");
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);
                Dialogs.Click(d, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new AssignLocationCommand(), model));
            }

            // The outer box A takes its own layout L1 as its name; B, inside A, gets A's layout
            // joined to its own as asserted, and the pipe, inside both, takes the innermost box's
            // name.
            Assert.Equal("L1", model[70].LookupParameter("eV_LBS_Name").AsString());
            Assert.Equal("L1#98602L2", model[71].LookupParameter("eV_LBS_Name").AsString());
            Assert.Equal("L1#98602L2", model[100].LookupParameter("eV_LBS_Name").AsString());
        }

        /// <summary>A status typed into the status grid's new-item row is stored with the configuration.</summary>
        [Fact]
        public void LocationConfiguration_StatusAddedInTheNewItemRow_IsStoredOnOk()
        {
            TestModel model = Grids();
            using (Dialogs.Answer<Form>(f =>
            {
                // Unticked here so that the stored JSON below must carry false for this setting.
                Dialogs.Find<CheckEdit>(f, "AutoAssignScopeBoxesCheckEdit").Checked = false;
                var statuses = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(f, "LocationStatusGridControl").MainView;
                // Opens the Name editor of the new-item row; UpdateCurrentRow then commits the
                // typed value as a new row of the grid's data.
                Dialogs.ShowEditor(statuses, DevExpress.XtraGrid.GridControl.NewItemRowHandle, "Name").EditValue = "Checked";
                statuses.UpdateCurrentRow();
                // Checks that the OK button is not covered by another control once the row is
                // added, so a user could click it.
                Assert.True(Dialogs.Reachable(Dialogs.Find<SimpleButton>(f, "OKButton")));
                Dialogs.Click(f, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new LocationConfigurationCommand(), model));
            }

            // Stored lists every extensible-storage value, and the configuration is kept as JSON
            // text, so the check looks for the JSON pair.
            Assert.Contains("\"AutoAssignScopeBox\": false", model.Stored);
            // Exactly one status is stored, the one typed in the new-item row.
            Assert.Equal("Checked", model.Document.GetConfiguration<Core.Revit.LocationArea.LocationConfigurationData>().StatusColors.Single().Name);
        }

        /// <summary>The command opens the Location Breakdown Manager modeless; a model with no locations only gets a message first.</summary>
        [Fact]
        public void LocationBreakdown_NoLocations_TellsSoAndOpensTheModelessManager()
        {
            // The manager command relies on the add-in's start having run once in the session.
            Started.Ensure();
            TestModel model = Grids();

            // CloseUnexpected closes the no-locations message at once, and Closed records it so it
            // can be counted.
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new LocationBreakdownCommand(), model));
                Assert.Single(dialogs.Closed);
            }

            // The manager is modeless, so it is still open after the command returns; it is closed
            // so that later tests find only their own manager with Single.
            LocationBreakdownManager manager = Application.OpenForms.OfType<LocationBreakdownManager>().Single();
            manager.Close();
        }

        /// <summary>
        /// The grid's layout button (its navigator is hidden, so the test presses it) opens the grid
        /// states: Save As keeps, under the name typed, the layout that the grid showed, here without
        /// its first column, and shows it.
        /// </summary>
        [Fact]
        public void LocationBreakdown_LayoutSavedAs_HoldsTheColumnsTheGridShowed()
        {
            Started.Ensure();
            // The grid-state storage key is used as a file path; its content is kept here and put
            // back in the finally block because Save As writes to it.
            string path = GridStateStore.StorageKey;
            string saved = System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
            using (new Dialogs { CloseUnexpected = true })
                Commands.Run(new LocationBreakdownCommand(), Grids());
            LocationBreakdownManager manager = Application.OpenForms.OfType<LocationBreakdownManager>().Single();
            try
            {
                var grid = Dialogs.Find<DevExpress.XtraGrid.GridControl>(manager, "LocationBreakdownGridControl");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // Hidden before the states open, so the saved state must record this column as
                // hidden.
                view.Columns["LocationName"].Visible = false;
                // Enumerates every descendant control recursively, each parent before its
                // children.
                IEnumerable<Control> all(Control control) => control.Controls.Cast<Control>().SelectMany(child => all(child).Prepend(child));
                // The layout button is the Button whose Tag is a NavigatorCustomButton tagged
                // ElementButtons.GridStates; Single fails if none or several match.
                Button layouts = all(grid).OfType<Button>().Single(button => Equals((button.Tag as NavigatorCustomButton)?.Tag, ElementButtons.GridStates));
                using (Dialogs.Answer<Core.Revit.UI.Forms.GridStateDialog>(d =>
                {
                    // The input box opens modally inside the Save As click, itself inside the
                    // states dialog's answer, so a second Dialogs answers it with the name Mine.
                    using (Dialogs.Answer<XtraInputBoxForm>(box => { box.Editor.EditValue = "Mine"; box.AcceptButton.PerformClick(); }))
                        Dialogs.Click(d, "SaveAsButton");
                    Dialogs.Click(d, "OKButton");
                }))
                {
                    // Control.OnClick is protected, so it is invoked by reflection to press the
                    // button that the hidden navigator would show.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(layouts, new object[] { EventArgs.Empty });
                }
                // States are found under the view's layout name; Single requires exactly one state
                // named Mine.
                GridState mine = GridStateStore.Current.Find(GridLayoutNames.GetLayoutName(view, null)).Single(state => state.Name == "Mine");
                // The saved state names the column LocationNameColumn, while the view indexes it
                // by its field LocationName.
                Assert.False(mine.Columns.Single(column => column.Name == "LocationNameColumn").Visible);
                Assert.False(view.Columns["LocationName"].Visible);
                manager.Close();
            }
            finally
            {
                if (saved == null)
                    System.IO.File.Delete(path);
                else
                    System.IO.File.WriteAllText(path, saved);
                // Clears the in-memory states too, so the next test reads the restored file
                // afresh.
                GridStateStore.Current.Clear();
            }
        }

        /// <summary>The fields of a location box; titleBlock is the title block it keeps.</summary>
        private static object[] Box(string name, string layout, string scopeBox, string titleBlock = "") => new[]
        {
            ModelBuilder.Parameter("eV_LBS_Name", name), ModelBuilder.Parameter("eV_LBS_Type", "Zone"),
            ModelBuilder.Parameter("eV_LBS_Layout", layout), ModelBuilder.Parameter("eV_LBS_ScopeBox", scopeBox),
            ModelBuilder.Parameter("eV_LBS_Status", ""), ModelBuilder.Parameter("eV_LBS_Guid", ""),
            ModelBuilder.Parameter("eV_LBS_LorbenixId", titleBlock), ModelBuilder.Parameter("eV_LBS_Collected", 1),
            ModelBuilder.Parameter("Family", "Location_eV_LBS", "ALL_MODEL_FAMILY_NAME"),
        };

        /// <summary>
        /// Three location boxes, the last two inside the first: the manager lists each box's name,
        /// layout and scope box; Assign on the selected rows writes the nested names onto the boxes
        /// and the pipe inside; closing with OK keeps every box's fields.
        /// </summary>
        [Fact]
        public void LocationBreakdown_ThreeLocations_ListsAssignsAndKeepsTheirFields()
        {
            Started.Ensure();
            object[] written = { ModelBuilder.Parameter("eV_LBS_Name", ""), ModelBuilder.Parameter("eV_LBS_Type", ""), ModelBuilder.Parameter("eV_LBS_Layout", "") };
            // Box A spans x -1..20 and holds B (x 1..4) and C (x 11..14); the pipe at x 2..3,
            // height 2 lies in B and A only. The Old names are overwritten by Assign.
            TestModel model = ModelBuilder.Plan()
                .Add(60, "Family", "OST_GenericModel", "Location_eV_LBS")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Box", new { family = 60, active = true })
                .Add(50, "Element", "OST_VolumeOfInterest", "North")
                .Add(51, "Element", "OST_VolumeOfInterest", "South")
                .Add(70, "FamilyInstance", "OST_GenericModel", "A", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { -1.0, -5, -1 }, new[] { 20.0, 5, 20 } }, parameters = Box("Old", "B1", "North") })
                .Add(71, "FamilyInstance", "OST_GenericModel", "B", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 1.0, -2, 1 }, new[] { 4.0, 2, 4 } }, parameters = Box("Old1", "L1", "South") })
                .Add(72, "FamilyInstance", "OST_GenericModel", "C", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 11.0, -2, 1 }, new[] { 14.0, 2, 4 } }, parameters = Box("Old2", "L2", "") })
                .Pipe(100, 2, 3, 2, fields: new { parameters = written })
                .Open();
            Assert.Equal(Result.Succeeded, Commands.Run(new LocationBreakdownCommand(), model));
            LocationBreakdownManager manager = Application.OpenForms.OfType<LocationBreakdownManager>().Single();
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(manager, "LocationBreakdownGridControl").MainView;
            // The display text of the given column for each row, in row order.
            string[] cells(string column) => Enumerable.Range(0, view.RowCount).Select(row => view.GetRowCellDisplayText(row, view.Columns[column])).ToArray();

            Assert.Equal(12, view.VisibleColumns.Count);  // its ten columns and the status columns of its change-tracked rows
            Assert.Equal(DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None, view.OptionsView.NewItemRowPosition);  // it adds no rows
            Assert.Equal(new[] { "Old", "Old1", "Old2" }, cells("LocationName"));
            Assert.Equal(new[] { "B1", "L1", "L2" }, cells("LocationId"));
            Assert.Equal(new[] { "North", "South", "" }, cells("ScopeBoxName"));

            // Every row is selected, so Assign applies to all three boxes.
            view.SelectAll();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                // The Assign item is found in the bar's tool strips by its caption text as it
                // stands.
                manager.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(dock => dock.Controls.OfType<ToolStrip>())
                    .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Text == "AssignLocationButton.Caption").PerformClick();
                // The confirmation that the locations were assigned.
                Assert.Single(dialogs.Closed);
            }
            // OK closes and disposes the modeless manager, as the next line asserts.
            Dialogs.Click(manager, "OKButton");
            Assert.True(manager.IsDisposed);

            // Trace: A is outermost, so its name becomes its layout B1; B and C, inside A, get B1
            // joined to their own layouts L1 and L2; the pipe, inside B, takes B's name and B's
            // layout L1.
            Assert.Equal(new[] { "B1", "B1#98602L1", "B1#98602L2", "B1#98602L1" }, new[] { 70, 71, 72, 100 }.Select(id => model[id].LookupParameter("eV_LBS_Name").AsString()));
            Assert.Equal("L1", model[100].LookupParameter("eV_LBS_Layout").AsString());
            Assert.All(new[] { 70, 71, 72 }, id => Assert.Equal("Zone", model[id].LookupParameter("eV_LBS_Type").AsString()));
            Assert.Equal(new[] { "B1", "L1", "L2" }, new[] { 70, 71, 72 }.Select(id => model[id].LookupParameter("eV_LBS_Layout").AsString()));
            Assert.Equal(new[] { "North", "South", "" }, new[] { 70, 71, 72 }.Select(id => model[id].LookupParameter("eV_LBS_ScopeBox").AsString()));
            // The title-block field of each box stays empty after Assign and OK.
            Assert.All(new[] { 70, 71, 72 }, id => Assert.Equal("", model[id].LookupParameter("eV_LBS_LorbenixId").AsString()));
        }

        /// <summary>
        /// A location's status and another's scope box chosen in the editors that a click on their
        /// cells opens: Cancel asks to discard the pending edits and No keeps the manager open with
        /// them; OK writes them onto the location boxes and closes the manager. The columns bound
        /// read-only open no editor.
        /// </summary>
        [Fact]
        public void LocationBreakdown_CellsEditedThenOk_AreWrittenOntoTheLocationBoxes()
        {
            Started.Ensure();
            // The three boxes are disjoint (A at x -1..20, B at 30..34, C at 41..44), so no name
            // is nested and each row is edited on its own.
            TestModel model = ModelBuilder.Plan()
                .Add(60, "Family", "OST_GenericModel", "Location_eV_LBS")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Box", new { family = 60, active = true })
                .Add(50, "Element", "OST_VolumeOfInterest", "North")
                .Add(51, "Element", "OST_VolumeOfInterest", "South")
                .Add(70, "FamilyInstance", "OST_GenericModel", "A", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { -1.0, -5, -1 }, new[] { 20.0, 5, 20 } }, parameters = Box("A", "L1", "North") })
                .Add(71, "FamilyInstance", "OST_GenericModel", "B", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 30.0, -2, 1 }, new[] { 34.0, 2, 4 } }, parameters = Box("B", "L2", "South") })
                .Add(72, "FamilyInstance", "OST_GenericModel", "C", new { type = 61, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 41.0, -2, 1 }, new[] { 44.0, 2, 4 } }, parameters = Box("C", "L3", "") })
                .Open();
            // One status named Done is stored before the manager opens, so the status editor can
            // offer it.
            model.Document.StoreConfigurationData(new Core.Revit.LocationArea.LocationConfigurationData { StatusColors = new[] { new Core.Revit.LocationArea.StatusColor { Name = "Done" } } });
            Assert.Equal(Result.Succeeded, Commands.Run(new LocationBreakdownCommand(), model));
            LocationBreakdownManager manager = Application.OpenForms.OfType<LocationBreakdownManager>().Single();
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(manager, "LocationBreakdownGridControl").MainView;

            // Columns bound read-only open no editor, so ShowEditor returns null for them.
            Assert.Null(Dialogs.ShowEditor(view, 0, "LocationName"));
            Assert.Null(Dialogs.ShowEditor(view, 0, "TitleBlock"));
            Dialogs.ShowEditor(view, 0, "LocationStatus").EditValue = "Done";
            // Closing the editor posts its value into the row before the next cell is edited.
            view.CloseEditor();
            Dialogs.ShowEditor(view, 2, "ScopeBoxName").EditValue = "North";
            view.CloseEditor();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                // The discard question is closed with Cancel; the manager then stays open with the
                // edits, as asserted next.
                Dialogs.Click(manager, "Cancel_Button");
                // The question whether to discard the edits, answered No.
                Assert.Single(dialogs.Closed);
            }
            Assert.True(manager.Visible);
            Assert.True(Dialogs.Reachable(Dialogs.Find<SimpleButton>(manager, "OKButton")));
            Dialogs.Click(manager, "OKButton");

            Assert.True(manager.IsDisposed);
            // Only row 0's status was set and only row 2's scope box changed, from empty to North.
            Assert.Equal(new[] { "Done", "", "" }, new[] { 70, 71, 72 }.Select(id => model[id].LookupParameter("eV_LBS_Status").AsString()));
            Assert.Equal(new[] { "North", "South", "North" }, new[] { 70, 71, 72 }.Select(id => model[id].LookupParameter("eV_LBS_ScopeBox").AsString()));
        }

        /// <summary>
        /// Three location boxes keeping the title block TB: the manager closed with no edit asks
        /// nothing. With its type A1 chosen for the two selected rows, Generate
        /// sheets gives each a sheet of that type under the configured number, the second (on a
        /// taken number) under the default counter option; a second Generate does so again.
        /// </summary>
        [Fact]
        public void LocationBreakdown_GenerateSheets_MakesTheSelectedRowsSheetsOfTheChosenTitleBlock()
        {
            Started.Ensure();
            // Title-block family TB (30) has two types, A0 and A1; every box keeps TB in its
            // title-block field, and view family type 40 is the 3D type available to the sheet
            // generation.
            TestModel model = ModelBuilder.Plan()
                .Add(60, "Family", "OST_GenericModel", "Location_eV_LBS")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Box", new { family = 60, active = true })
                .Add(50, "Element", "OST_VolumeOfInterest", "North")
                .Add(30, "Family", "OST_TitleBlocks", "TB")
                .Add(31, "FamilySymbol", "OST_TitleBlocks", "A0", new { family = 30, active = true })
                .Add(32, "FamilySymbol", "OST_TitleBlocks", "A1", new { family = 30, active = true })
                .Add(40, "ViewFamilyType", null, "3D View", new { viewFamily = "ThreeDimensional" })
                .Add(70, "FamilyInstance", "OST_GenericModel", "A", new { type = 61, level = 10, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { -1.0, -5, -1 }, new[] { 20.0, 5, 20 } }, parameters = Box("A", "L1", "North", "TB") })
                .Add(71, "FamilyInstance", "OST_GenericModel", "B", new { type = 61, level = 10, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 30.0, -2, 1 }, new[] { 34.0, 2, 4 } }, parameters = Box("B", "L2", "North", "TB") })
                .Add(72, "FamilyInstance", "OST_GenericModel", "C", new { type = 61, level = 10, point = new[] { 0.0, 0, 0 }, box = new[] { new[] { 41.0, -2, 1 }, new[] { 44.0, 2, 4 } }, parameters = Box("C", "L3", "", "TB") })
                .Open();
            // Sheet numbers start from this text, as the final check shows.
            model.Document.StoreConfigurationData(new Core.Revit.LocationArea.LocationConfigurationData { SheetNumberingStartText = "S-100" });
            // Runs the command and returns the single open manager, so the test can open it twice.
            LocationBreakdownManager Open()
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new LocationBreakdownCommand(), model));
                return Application.OpenForms.OfType<LocationBreakdownManager>().Single();
            }
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                // With no edit made, closing the manager shows no question, so nothing is closed
                // by Dialogs.
                Open().Close();
                Assert.Empty(dialogs.Closed);
            }
            LocationBreakdownManager manager = Open();
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Dialogs.Find<DevExpress.XtraGrid.GridControl>(manager, "LocationBreakdownGridControl").MainView;
            // Only rows 0 and 1 are selected, each with title-block type A1.
            view.ClearSelection();
            foreach (int row in new[] { 0, 1 })
            {
                view.SelectRow(row);
                view.SetRowCellValue(row, view.Columns["TitleBlockType"], "A1");
            }
            // First is used, so the first Generate item found is the one pressed.
            ToolStripItem generate = manager.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(dock => dock.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text == "GenerateSheetsButton.Caption");
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                // Each click generates a sheet for each of the two selected rows, with no message
                // shown.
                generate.PerformClick();
                generate.PerformClick();
                Assert.Empty(dialogs.Closed);
            }
            Dialogs.Click(manager, "OKButton");
            Assert.True(manager.IsDisposed);

            ViewSheet[] sheets = new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).Cast<ViewSheet>().ToArray();
            // Trace: two rows times two clicks give four sheets, each with its own number starting
            // with S-100.
            Assert.Equal(4, sheets.Select(sheet => sheet.SheetNumber).Distinct().Count());
            Assert.All(sheets, sheet => Assert.StartsWith("S-100", sheet.SheetNumber));
            // Every sheet carries type A1 as chosen in the grid, not A0.
            Assert.All(sheets, sheet => Assert.Equal("A1", sheet.GetTitleBlock().Symbol.Name));
        }

        /// <summary>The location-box family's path is built from hidden strings, so no family loads and the command stops on the missing family.</summary>
        [Fact]
        public void FamilyPlacement_StopsOnTheHiddenFamilyFileName()
        {
            TestModel model = Grids();

            // The command reports failure instead of throwing.
            Assert.Equal(Result.Failed, Commands.Run(new FamilyPlacementCommand(), model));
            // No family with a name starting with "#" was loaded into the model.
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(Family)).Where(f => f.Name.StartsWith("#")));
        }
    }
}
