using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleBex;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class SleevesTests
    {
        /// <summary>A pipe along x at height 10 through a wall 0.5 thick standing across x = 10.</summary>
        private static TestModel PipeThroughWall() => ModelBuilder.Plan()
            .Pipe(100, 0, 20)
            .Add(199, "WallType", "OST_Walls", "Wall 0.5", new { width = 0.5 })
            .Add(200, "Wall", "OST_Walls", null, new { type = 199, level = 10, box = new[] { new[] { 9.75, -5, 0 }, new[] { 10.25, 5, 20 } } })
            .Open();

        /// <summary>Under Mono the placing commands stop on WPF's Keyboard (IsModifierKeyPressed) before their picks.</summary>
        [Fact]
        public void SleeveCommands_StopOnTheModifierKeyUnderMono()
        {
            TestModel model = PipeThroughWall();
            int before = new FilteredElementCollector(model.Document).GetElementCount();

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new PlaceSleevesCommand(), model));
            Assert.Throws<FileNotFoundException>(() => Commands.Run(new ManualSleevesCommand(), model));
            Assert.Throws<FileNotFoundException>(() => Commands.Run(new SleevePlacementCommand(), model));

            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }

        /// <summary>What the commands do with the picked pipe and host: the sleeve spans the pipe's two crossings of the wall's faces.</summary>
        [Fact]
        public void SleevePlacement_PipeThroughWall_SpansTheWallThickness()
        {
            TestModel model = PipeThroughWall();
            var host = new ElementThickness(new SleeveBuilder(), model[200]);

            SleevePlacement placement = Assert.Single(SleeveBuilder.GetSleevePlacements(model[100], new[] { host }, null));

            Assert.True(host.IsValid);
            Assert.Equal(0.5, host.Thickness);
            Assert.Equal(0.5, placement.PassThroughDistance, 6);
            Assert.Equal(new[] { 9.75, 10.25 }, new[] { placement.Intersection1.X, placement.Intersection2.X }.OrderBy(x => x));
        }

        /// <summary>
        /// The command stores the configuration's defaults in the model, then the dialog's constructor stops on
        /// the proxy SentinelHolder1272 (the previously used statuses), which nothing in src gives.
        /// </summary>
        [Fact]
        public void SleevesConfiguration_StoresTheDefaultsThenStopsOnThePreviousStatuses()
        {
            TestModel model = PipeThroughWall();

            Assert.Throws<NotImplementedException>(() => Commands.Run(new SleevesCommand(), model));

            Assert.Contains("SleevesConfigurationData", model.Stored);
        }
    }
}
