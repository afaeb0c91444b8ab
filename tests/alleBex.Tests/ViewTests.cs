using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBexMechanical;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class ViewTests
    {
        private static TestModel OverriddenPipes()
        {
            // Two pipes, both shown halftone in view 3.
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 0, 10, 20).Open();
            using (var t = new Transaction(model.Document, "override"))
            {
                // Revit allows override changes only inside an open transaction.
                t.Start();
                ((View)model[3]).SetElementOverrides(new ElementId(100), new OverrideGraphicSettings().SetHalftone(true));
                ((View)model[3]).SetElementOverrides(new ElementId(101), new OverrideGraphicSettings().SetHalftone(true));
                t.Commit();
            }
            return model;
        }

        /// <summary>The command reads the modifier key through WPF's Keyboard, which Mono lacks: it stops before any change.</summary>
        [Fact]
        public void ElementVisibility_StopsOnTheModifierKeyUnderMono()
        {
            TestModel model = OverriddenPipes();
            // Only pipe 100 is selected.
            model.UIDocument.Selection.SetElementIds(new[] { new ElementId(100) });

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new ElementVisibilityCommand(), model));

            // Pipe 100 is still halftone, so nothing changed before the stop.
            Assert.True(((View)model[3]).GetElementOverrides(new ElementId(100)).Halftone);
        }

        /// <summary>What the command runs after the key: its own context resets the selected elements' overrides in a transaction.</summary>
        [Fact]
        public void ElementVisibility_ResetsTheSelectedElementsOverridesOnly()
        {
            TestModel model = OverriddenPipes();
            // The nested context is reached by reflection, because the command itself stops on the
            // modifier key.
            Type contextType = typeof(ElementVisibilityCommand).GetNestedType("ElementVisibilityContext", BindingFlags.NonPublic);
            object context = Activator.CreateInstance(contextType);
            contextType.GetField("View").SetValue(context, (View)model[3]);
            contextType.GetField("Document").SetValue(context, model.Document);
            contextType.GetField("Elements").SetValue(context, new List<ElementId> { new ElementId(100) });

            // ApplyVisibility changes overrides, so it runs inside a transaction.
            RevitExtensions.RunInTransaction(model.Document, "reset", (Action)Delegate.CreateDelegate(typeof(Action), context, contextType.GetMethod("ApplyVisibility", BindingFlags.Instance | BindingFlags.NonPublic)));

            Assert.False(((View)model[3]).GetElementOverrides(new ElementId(100)).Halftone);
            // The unselected pipe 101 keeps its halftone.
            Assert.True(((View)model[3]).GetElementOverrides(new ElementId(101)).Halftone);
        }

        [Fact]
        public void SketchPlaneSelection_PickedFace_BecomesTheViewsWorkPlane()
        {
            // The wall's box runs from z = 0 to z = 10, so its top face lies at z = 10.
            TestModel model = ModelBuilder.Plan().Add(50, "Wall", "OST_Walls", "Wall", new { box = new[] { new[] { 0.0, 0, 0 }, new[] { 10.0, 1, 10 } } }).Open();
            PlanarFace top = model[50].get_Geometry(new Options()).OfType<Solid>().Single().Faces.Cast<PlanarFace>().Single(f => f.FaceNormal.IsAlmostEqualTo(XYZ.BasisZ));
            // The queued reference answers the command's face pick.
            model.UIDocument.Selection.Picks.Enqueue(top.Reference);

            Assert.Equal(Result.Succeeded, Commands.Run(new SketchPlaneSelectionCommand(), model));

            Assert.Equal(10, ((View)model[3]).SketchPlane.GetPlane().Origin.Z, 6);
        }

        [Fact]
        public void SketchPlaneSelection_PickAbandoned_LeavesTheView()
        {
            TestModel model = ModelBuilder.Plan().Open();

            // No pick is queued, so the pick is abandoned and the command cancels.
            Assert.Equal(Result.Cancelled, Commands.Run(new SketchPlaneSelectionCommand(), model));

            // The view keeps no work plane.
            Assert.Null(((View)model[3]).SketchPlane);
        }

        /// <summary>
        /// The default preferences align the picked runs' tops to the fixed run and space them; the
        /// next pass's pick is abandoned, which ends the command.
        /// </summary>
        [Fact]
        public void AlignRuns_AlignsThePickedRunToTheFixedRun()
        {
            // Pipe 100 runs at height 10 and pipe 101 at height 12.
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10, 10).Pipe(101, 0, 10, 12).Open();
            // Fresh settings give the default preferences.
            ApplicationBase.UserSettingsDataCore = new MechanicalApplication.UserSettingsData();
            var pipes = new Core.Revit.SelectionFilter.SelectionFilter { CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves } };
            // The alignment filter takes pipes, so both picks are accepted.
            DocumentStorageExtensions.StoreConfigurationData(model.Document, new SelectionConfigurationData
            {
                FeatureSelectionInfos = new[] { new FeatureSelectionInfo { Feature = SelectionConfigurationFeatures.Alignment, SelectionFilterData = pipes.SerializeFilter() } },
            });
            // Pipe 100 is the fixed run, and 101 is picked to align.
            model.Pick(100).PickMany(101);

            Assert.Equal(Result.Succeeded, Commands.Run(new AlignRunsCommand(), model));

            // Pipe 101 moves from 12 down to 10.
            Assert.Equal(10, ((LocationCurve)model[101].Location).Curve.GetEndPoint(0).Z, 6);
        }

        /// <summary>The built-in command is posted to the host, which runs it once the command ends (the stand-in reports it).</summary>
        [Fact]
        public void PostCommand_PostsTheBuiltInCommand()
        {
            TestModel model = ModelBuilder.Plan().Open();
            // The console is restored in finally, so later tests write to the real output even
            // when this one fails.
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

        /// <summary>The command first reads the modifier key through WPF's Keyboard, which Mono lacks: it stops before the mode choice.</summary>
        [Fact]
        public void ViewGrid_StopsOnTheModifierKeyUnderMono()
        {
            // Two connected pipes, giving the command something to draw from.
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Open();

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new ViewGridCommand(), model));

            // No model curves were drawn before the stop.
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(ModelCurve)).ToElements());
        }
    }
}
