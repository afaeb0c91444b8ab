using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class ViewTests
    {
        private static TestModel OverriddenPipes()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 0, 10, 20).Open();
            using (var t = new Transaction(model.Document, "override"))
            {
                t.Start();
                ((View)model[3]).SetElementOverrides(new ElementId(100), new OverrideGraphicSettings().SetHalftone(true));
                ((View)model[3]).SetElementOverrides(new ElementId(101), new OverrideGraphicSettings().SetHalftone(true));
                t.Commit();
            }
            return model;
        }

        [Fact]
        public void ElementVisibility_ResetsTheSelectedElementsOverridesOnly()
        {
            TestModel model = OverriddenPipes();
            model.UIDocument.Selection.SetElementIds(new[] { new ElementId(100) });

            Assert.Equal(Result.Succeeded, Commands.Run(new ElementVisibilityCommand(), model));

            Assert.False(((View)model[3]).GetElementOverrides(new ElementId(100)).Halftone);
            Assert.True(((View)model[3]).GetElementOverrides(new ElementId(101)).Halftone);
        }

        [Fact]
        public void ElementVisibility_EmptySelection_ChangesNothing()
        {
            TestModel model = OverriddenPipes();

            Assert.Equal(Result.Succeeded, Commands.Run(new ElementVisibilityCommand(), model));

            Assert.True(((View)model[3]).GetElementOverrides(new ElementId(100)).Halftone);
        }
    }
}
