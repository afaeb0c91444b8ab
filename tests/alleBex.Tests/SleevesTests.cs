using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class SleevesTests
    {
        private static TestModel PipeThroughWall() => ModelBuilder.Plan()
            .Pipe(100, 0, 20)
            .Add(200, "Wall", "OST_Walls", null, new { curve = new[] { new[] { 10.0, -5, 0 }, new[] { 10.0, 5, 0 } }, level = 10 })
            .Open();

        /// <summary>No pick (Escape) ends each sleeve command before any dialog or transaction.</summary>
        [Fact]
        public void SleeveCommands_PickAbandoned_AreCancelledAndPlaceNothing()
        {
            TestModel model = PipeThroughWall();
            int before = new FilteredElementCollector(model.Document).GetElementCount();

            Assert.Equal(Result.Cancelled, Commands.Run(new PlaceSleevesCommand(), model));
            Assert.Equal(Result.Cancelled, Commands.Run(new ManualSleevesCommand(), model));
            Assert.Equal(Result.Cancelled, Commands.Run(new SleevePlacementCommand(), model));

            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }

        [Fact]
        public void SleevesConfiguration_Ok_StoresTheConfigurationInTheModel()
        {
            TestModel model = PipeThroughWall();
            using (Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new SleevesCommand(), model));
            }

            Assert.Contains("SleevesConfigurationData", model.Stored);
        }
    }
}
