using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class HangerTests
    {
        [Fact]
        public void HangerPlacement_ConfigurationCancelled_PlacesNothing()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 20).Open();
            int before = new FilteredElementCollector(model.Document).GetElementCount();
            using (Dialogs.Answer<Form>(f => Dialogs.Click(f, "Cancel_Button")))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new HangerPlacementCommand(), model));
            }

            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }

        /// <summary>OK stores the configuration in the model; with no hanger family profile matching it, nothing is placed.</summary>
        [Fact]
        public void HangerPlacement_NoMatchingHangerProfile_StoresTheConfigurationAndFails()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 20).Open();
            using (Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Equal(Result.Failed, Commands.Run(new HangerPlacementCommand(), model));
            }

            Assert.Contains("HangerPlacementConfigurationData", model.Stored);
            Assert.Empty(new FilteredElementCollector(model.Document).OfClass(typeof(FamilyInstance)).ToElements());
        }
    }
}
