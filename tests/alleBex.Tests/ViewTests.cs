using System;
using System.IO;
using System.Linq;
using Form = System.Windows.Forms.Form;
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

        [Fact]
        public void SketchPlaneSelection_PickedFace_BecomesTheViewsWorkPlane()
        {
            TestModel model = ModelBuilder.Plan().Add(50, "Wall", "OST_Walls", "Wall", new { box = new[] { new[] { 0.0, 0, 0 }, new[] { 10.0, 1, 10 } } }).Open();
            PlanarFace top = model[50].get_Geometry(new Options()).OfType<Solid>().Single().Faces.Cast<PlanarFace>().Single(f => f.FaceNormal.IsAlmostEqualTo(XYZ.BasisZ));
            model.UIDocument.Selection.Picks.Enqueue(top.Reference);

            Assert.Equal(Result.Succeeded, Commands.Run(new SketchPlaneSelectionCommand(), model));

            Assert.Equal(10, ((View)model[3]).SketchPlane.GetPlane().Origin.Z, 6);
        }

        [Fact]
        public void SketchPlaneSelection_PickAbandoned_LeavesTheView()
        {
            TestModel model = ModelBuilder.Plan().Open();

            Assert.Equal(Result.Cancelled, Commands.Run(new SketchPlaneSelectionCommand(), model));

            Assert.Null(((View)model[3]).SketchPlane);
        }

        /// <summary>The built-in command is posted to the host, which runs it once the command ends (the stand-in reports it).</summary>
        [Fact]
        public void PostCommand_PostsTheBuiltInCommand()
        {
            TestModel model = ModelBuilder.Plan().Open();
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new PostCommandCommand(), model));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.StartsWith("PostCommand: ", output.ToString());
        }

        [Fact]
        public void ViewGrid_ModeChoiceCancelled_DrawsNothing()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Open();
            using (Dialogs.Answer<Form>(f => f.Close()))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new ViewGridCommand(), model));
            }

            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(ModelCurve)).ToElements());
        }
    }
}
