using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The dockable panes (registered by the start) and the hot-key commands that use them.</summary>
    public class PanesTests
    {
        private static TestModel Model()
        {
            Started.Ensure();
            return ModelBuilder.Plan().Pipe(100, 0, 10).Open();
        }

        private static Action<XtraInputBoxForm> Type(string text) => form =>
        {
            Controls(form).OfType<TextEdit>().First().Text = text;
            form.AcceptButton.PerformClick();
        };

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// A pane is first shown through its provider's SetupDockablePane, which is handed a DockablePaneProviderData
        /// whose FrameworkElement is WPF: Mono, which has no WPF, can't load that type (TypeLoadException).
        /// </summary>
        [Fact]
        public void PaneCommands_StopOnThePanesWpfHost()
        {
            TestModel model = Model();

            Assert.Throws<TypeLoadException>(() => Commands.Run(new SelectionFilterCommand2(), model));
            Assert.Throws<TypeLoadException>(() => Commands.Run(new PropertiesPanel1Command(), model));
            Assert.Throws<TypeLoadException>(() => Commands.Run(new ProjectParametersCommand(), model));
            Assert.Throws<TypeLoadException>(() => Commands.Run(new ShowFindElementsCommand(), model));
        }

        /// <summary>
        /// The button panel is joined at the start to the ribbon's buttons: when its control is first shown it gets a
        /// tile for each. ProjectParametersCommand shows it, and under Mono stops at the pane's WPF host (above), so the
        /// control is made and reported shown here as its load does. Under Mono the ribbon stops at its first button, so
        /// the map is empty, and AddButtons itself stops on the map's entry type, which holds a RibbonButton (WPF images).
        /// </summary>
        [Fact]
        public void ButtonPanel_Shown_GetsTheRibbonsButtonsUpToTheButtonType()
        {
            Model();

            TypeLoadException stop = Assert.Throws<TypeLoadException>(() => DockablePaneRegistry.OnPaneShown(new ButtonPanelForm()));

            Assert.Contains("RibbonButton", stop.Message);
        }

        /// <summary>The hot key names a filter or a family in a pane whose control is built with the pane's WPF host, so there is none under Mono.</summary>
        [Fact]
        public void HotKeyCommands_StopOnTheMissingPaneControl()
        {
            TestModel model = Model();
            using (Dialogs.Answer(Type("Pipes")).Then(Type("Valve")))
            {
                Assert.Throws<NullReferenceException>(() => Commands.Run(new SelectionFilterCommand(), model));
                Assert.Throws<NullReferenceException>(() => Commands.Run(new ShowFamilyBrowserCommand(), model));
            }
        }

        [Fact]
        public void HotKeyCommand_EmptyHotKey_IsCancelled()
        {
            TestModel model = Model();
            using (Dialogs.Answer(Type("")))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new SelectionFilterCommand(), model));
            }
        }

        [Fact]
        public void PropertiesPanelProfiles_Ok_StoresTheConfiguration()
        {
            TestModel model = Model();
            using (Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Commands.Run(new PropertiesPanelCommand(), model);
            }

            // The storage field is named by a hidden string; the stored value is the profiles configuration.
            Assert.Contains("\"ProfileData\"", model.Stored);
        }
    }
}
