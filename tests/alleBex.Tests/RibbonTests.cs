using System.Linq;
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

            Assert.False(RibbonTabHelper.MovePanelBetweenTabs("Ribbon Target", "Ribbon Source", "tools"));
            Assert.False(RibbonTabHelper.MovePanelBetweenTabs("No Such Tab", "Ribbon Source", "Tools"));
            Assert.True(RibbonTabHelper.MovePanelBetweenTabs("Ribbon Target", "Ribbon Source", "Tools"));

            Assert.Empty(RibbonTabHelper.FindRibbonTab("Ribbon Source").Panels);
            Assert.Equal("Tools", RibbonTabHelper.FindRibbonTab("Ribbon Target").Panels.Single().Source.Title);
        }
    }
}
