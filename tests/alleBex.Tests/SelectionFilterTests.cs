using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The picking rules that the commands' element picks rest on.</summary>
    public class SelectionFilterTests
    {
        [Fact]
        public void PickElements_KeepsOnlyPickedElementsThatPassEveryPredicate()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Open().PickMany(100, 101, 10);
            var filter = new PredicateSelectionFilter(e => e is Pipe, e => e.Id.IntegerValue != 101);

            Element[] picked = filter.PickElements(model.UIDocument, false, "Pick").ToArray();

            Assert.Equal(new[] { 100 }, picked.Select(e => e.Id.IntegerValue));
        }

        /// <summary>
        /// What SelectionFilterCommand runs once the hot key has found its filter in the pane (FilterActionRunner:
        /// SelectionFilter.Execute), which under Mono has no control: here the filter is built by the test.
        /// </summary>
        [Fact]
        public void SelectionFilter_HalfTone_OverridesTheElementsOfItsCategoriesInTheActiveView()
        {
            // The start loads the user settings, where a filter's last use is remembered.
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Open();
            var filter = new alleBex.Core.Revit.SelectionFilter.SelectionFilter { Name = "Pipes", CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves } };

            int count = FilterActionRunner.Apply(filter, alleBex.Core.Revit.SelectionFilter.SelectionFilterAction.HalfTone, null);

            var view = (View)model[3];
            Assert.Equal(2, count);
            Assert.True(view.GetElementOverrides(new ElementId(101)).Halftone);
            Assert.False(view.GetElementOverrides(new ElementId(10)).Halftone);
        }

        /// <summary>
        /// The pane's add button (its grid navigator's Append) opens the designer through the add-in's
        /// event queue, as the pane does; the designer lists the model's categories, OK adds the
        /// filter to the pane, and a double-click on its row runs it. Under Mono each queued job
        /// stops after it has run, in the focus handoff to Revit's window (README).
        /// </summary>
        [Fact]
        public void SelectionFilterPane_AddedThroughTheDesigner_SelectsTheElementsOfItsCategory()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Open();
            // The pane saves its filters in the user's file: the test puts the file back.
            string path = alleBex.Core.Revit.SelectionFilter.SelectionFilterRememberedData.UserStoragePath;
            string saved = System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
            // Revit shows the pane in its dock: a form stands in for it.
            using (var dock = new System.Windows.Forms.Form())
            try
            {
                var pane = new alleBex.Core.Revit.SelectionFilter.SelectionFilterDockPane();
                dock.Controls.Add(pane);
                dock.Show();
                var grid = Dialogs.Find<DevExpress.XtraGrid.GridControl>(pane, "SelectionFilterGridControl");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                string[] listed = null;
                Exception queued;
                using (Dialogs.Answer<alleBex.Core.Revit.SelectionFilter.Forms.SelectionFilterDesigner>(d =>
                {
                    var tree = Dialogs.Find<DevExpress.XtraTreeList.TreeList>(d, "CategoryTreeList");
                    var nodes = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().ToArray();
                    listed = nodes.Select(node => node.GetDisplayText(tree.Columns[0])).ToArray();
                    nodes.Single(node => node.GetDisplayText(tree.Columns[0]) == "PipeCurves").Checked = true;
                    Dialogs.Find<DevExpress.XtraEditors.TextEdit>(d, "NameTextEdit").Text = "Pipes";
                    Dialogs.Find<DevExpress.XtraEditors.CheckEdit>(d, "DefaultActionCheckEdit").Checked = true;
                    Dialogs.Find<DevExpress.XtraEditors.ComboBoxEdit>(d, "DefaultActionComboEdit").EditValue = "Select";
                    Dialogs.Click(d, "OKButton");
                }))
                {
                    queued = Assert.Throws<System.Reflection.TargetInvocationException>(() => typeof(alleBex.Core.Revit.SelectionFilter.SelectionFilterDockPane)
                        .GetMethod("SelectionFilterGridControl_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(pane, new object[] { grid.EmbeddedNavigator, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(grid.EmbeddedNavigator.Buttons.Append) }));
                }
                Assert.IsType<EntryPointNotFoundException>(queued.InnerException);
                Assert.Contains("PipeCurves", listed);
                Assert.Contains("DuctCurves", listed);

                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(row => view.GetRow(row) == pane.Filters.Last());
                Assert.Equal("Pipes", view.GetRowCellDisplayText(view.FocusedRowHandle, view.Columns["Name"]));
                using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
                {
                    queued = Assert.Throws<System.Reflection.TargetInvocationException>(() => typeof(System.Windows.Forms.Control)
                        .GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(grid.Controls.OfType<System.Windows.Forms.DataGridView>().Single(), new object[] { EventArgs.Empty }));
                    Assert.Empty(dialogs.Closed);
                }
                Assert.IsType<EntryPointNotFoundException>(queued.InnerException);
                Assert.Equal(new[] { 100, 101 }, model.UIDocument.Selection.GetElementIds().Select(id => id.IntegerValue).OrderBy(id => id));
            }
            finally
            {
                if (saved == null)
                    System.IO.File.Delete(path);
                else
                    System.IO.File.WriteAllText(path, saved);
            }
        }

        /// <summary>A condition on a length compares as numbers the value typed in the document's display units (120" &gt; 90").</summary>
        [Fact]
        public void SelectionFilter_LengthConditionInDisplayUnits_SelectsOnlyTheLongerPipe()
        {
            Started.Ensure();
            object Length(double feet) => new { parameters = new[] { new { name = "Length", spec = "Length", storage = "Double", value = feet } } };
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10, fields: Length(10)).Pipe(101, 10, 15, fields: Length(5)).Open();
            Assert.Equal(new[] { 100 }, SelectPipes(model, "Length", alleBex.Core.Revit.SelectionFilter.SelectionFilterOperator.GreaterThan, alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand.Value, "90\""));
        }

        /// <summary>A condition against another parameter compares the element's two values, not the other parameter's name.</summary>
        [Fact]
        public void SelectionFilter_ConditionAgainstAnotherParameter_SelectsOnlyThePipeWhoseValuesMatch()
        {
            Started.Ensure();
            object Texts(string mark, string comments) => new { parameters = new[] { ModelBuilder.Parameter("Mark", mark), ModelBuilder.Parameter("Comments", comments) } };
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10, fields: Texts("A", "A")).Pipe(101, 10, 20, fields: Texts("A", "B")).Open();
            Assert.Equal(new[] { 100 }, SelectPipes(model, "Mark", alleBex.Core.Revit.SelectionFilter.SelectionFilterOperator.Equal, alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand.Parameter, "Comments"));
        }

        /// <summary>Runs a pipe filter of one condition with the Select action and returns the selected ids, checking that the count it reports matches.</summary>
        private static int[] SelectPipes(TestModel model, string parameterName, alleBex.Core.Revit.SelectionFilter.SelectionFilterOperator comparison, alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand input, string value)
        {
            var condition = new alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation
            {
                OperationType = alleBex.Core.Revit.SelectionFilter.SelectionFilterOperationType.Condition,
                ParameterName = parameterName,
                Operator = comparison,
                InputType = input,
                Value = value,
            };
            var filter = new alleBex.Core.Revit.SelectionFilter.SelectionFilter { Name = "Pipes", CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves } };
            filter.Operation.Children = new[] { condition };

            int count;
            using (new Dialogs { CloseUnexpected = true })
                count = FilterActionRunner.Apply(filter, alleBex.Core.Revit.SelectionFilter.SelectionFilterAction.Select, null);

            int[] selected = model.UIDocument.Selection.GetElementIds().Select(id => id.IntegerValue).ToArray();
            Assert.Equal(selected.Length, count);
            return selected;
        }

        [Fact]
        public void PickElements_Cancelled_ReturnsNothing()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();

            Assert.Null(new PredicateSelectionFilter().PickElements(model.UIDocument, true, "Pick"));
        }

        [Fact]
        public void TryPickReference_KeepsThePickedReferenceOrReportsTheCancel()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open().Pick(100);
            var filter = new PredicateSelectionFilter();

            Assert.True(filter.TryPickReference(model.UIDocument, Autodesk.Revit.UI.Selection.ObjectType.Element, "Pick", out Reference reference));
            Assert.Equal(100, reference.ElementId.IntegerValue);
            Assert.False(filter.TryPickReference(model.UIDocument, Autodesk.Revit.UI.Selection.ObjectType.Element, "Pick", out reference));
            Assert.Null(reference);
        }

        /// <summary>
        /// Hiding with no list of elements (the selection filter's reserved name): the links alone
        /// hide only linked models (here none); everything hides what the view shows, and leaves
        /// other views and their own elements alone.
        /// </summary>
        [Fact]
        public void HideElements_NoList_HidesWhatTheViewShows_AndLinksAloneOnlyLinks()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10)
                .Add(400, "View3D", "OST_Views", "3D")
                .Add(401, "FamilyInstance", "OST_DetailComponents", "Detail", new { ownerView = 400 }).Open();
            View view = model.Document.ActiveView;

            RevitExtensions.HideElements(view, null, false, true);
            Assert.False(model[100].IsHidden(view));

            RevitExtensions.HideElements(view);
            Assert.True(model[100].IsHidden(view));
            Assert.False(model[400].IsHidden(view));
            Assert.False(model[401].IsHidden(view));
        }
    }
}
