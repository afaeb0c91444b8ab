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
