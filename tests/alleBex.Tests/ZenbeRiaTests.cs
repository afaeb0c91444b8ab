using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;
using ZenbeRiaApplication = alleBex.ZenbeRia.Revit.Application;

namespace alleBex.Tests
{
    /// <summary>The ZenbeRia integration: its start and its export command.</summary>
    public class ZenbeRiaTests
    {
        /// <summary>
        /// Its settings load before its button is built; the button's data (PushButtonData) keeps WPF images,
        /// so Mono, which has no WPF, can't load that type (TypeLoadException).
        /// </summary>
        [Fact]
        public void Start_LoadsItsSettingsThenStopsOnTheButtonImage()
        {
            Assert.Throws<System.TypeLoadException>(() => new ZenbeRiaApplication().OnStartup(ModelBuilder.Controlled));

            Assert.NotNull(ZenbeRiaApplication.UserSettings);
        }

        [Fact]
        public void Export_NoFabricationParts_FailsWithTheCommandTitle()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();
            string message = string.Empty;

            Assert.Equal(Result.Failed, new ExportCommand().Execute(model.CommandData, ref message, new ElementSet()));
            Assert.Equal(ExportCommand.CommandTitle, message);
        }
    }
}
