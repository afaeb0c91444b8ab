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

        /// <summary>A condition on a length compares as numbers the value typed in the document's display units (120" &gt; 90").</summary>
        [Fact]
        public void SelectionFilter_LengthConditionInDisplayUnits_SelectsOnlyTheLongerPipe()
        {
            Started.Ensure();
            object Length(double feet) => new { parameters = new[] { new { name = "Length", spec = "Length", storage = "Double", value = feet } } };
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10, fields: Length(10)).Pipe(101, 10, 15, fields: Length(5)).Open();
            var condition = new alleBex.Core.Revit.SelectionFilter.SelectionFilterOperation
            {
                OperationType = alleBex.Core.Revit.SelectionFilter.SelectionFilterOperationType.Condition,
                ParameterName = "Length",
                Operator = alleBex.Core.Revit.SelectionFilter.SelectionFilterOperator.GreaterThan,
                InputType = alleBex.Core.Revit.SelectionFilter.SelectionFilterOperand.Value,
                Value = "90\"",
            };
            var filter = new alleBex.Core.Revit.SelectionFilter.SelectionFilter { Name = "Long pipes", CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves } };
            filter.Operation.Children = new[] { condition };

            int count;
            using (new Dialogs { CloseUnexpected = true })
                count = FilterActionRunner.Apply(filter, alleBex.Core.Revit.SelectionFilter.SelectionFilterAction.Select, null);

            Assert.Equal(1, count);
            Assert.Equal(new[] { 100 }, model.UIDocument.Selection.GetElementIds().Select(id => id.IntegerValue));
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
    }
}
