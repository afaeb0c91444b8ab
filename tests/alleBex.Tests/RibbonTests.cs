using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The start moves its panel between tabs once the ribbon is populated (ApplicationBase.OnStartup).</summary>
    public class RibbonTests
    {
        [Fact]
        public void MovePanelBetweenTabs_MovesThePanelOnlyWhenBothTabsAndThePanelExist()
        {
            ModelBuilder.Controlled.CreateRibbonTab("Ribbon Source");
            ModelBuilder.Controlled.CreateRibbonTab("Ribbon Target");
            ModelBuilder.Controlled.CreateRibbonPanel("Ribbon Source", "Tools");

            // "tools" does not match "Tools": the panel title is compared case-sensitively.
            Assert.False(RibbonTabHelper.MovePanelBetweenTabs("Ribbon Target", "Ribbon Source", "tools"));
            // An unknown tab fails the move, even though the panel exists.
            Assert.False(RibbonTabHelper.MovePanelBetweenTabs("No Such Tab", "Ribbon Source", "Tools"));
            // The target tab comes first, then the source tab, then the panel.
            Assert.True(RibbonTabHelper.MovePanelBetweenTabs("Ribbon Target", "Ribbon Source", "Tools"));

            // The moved panel no longer stays on the source tab.
            Assert.Empty(RibbonTabHelper.FindRibbonTab("Ribbon Source").Panels);
            Assert.Equal("Tools", RibbonTabHelper.FindRibbonTab("Ribbon Target").Panels.Single().Source.Title);
        }

        /// <summary>A button whose availability is CommandAvailability works without a model; the fallback needs one open.</summary>
        [Fact]
        public void Availability_CommandAvailabilityWithoutAModel_FallbackOnlyWithOne()
        {
            // An application with no model open.
            var noModel = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());

            Assert.True(new CommandAvailability().IsCommandAvailable(noModel, new CategorySet()));
            // The fallback refuses without a model and accepts once one is open.
            Assert.False(new FallbackCommandAvailability().IsCommandAvailable(noModel, new CategorySet()));
            Assert.True(new FallbackCommandAvailability().IsCommandAvailable(ModelBuilder.Plan().Open().Application, new CategorySet()));
        }
    }
}
