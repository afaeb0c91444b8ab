/*
 * Checks the sleeve features against small built models. The three placing commands are expected
 * to throw before their picks under Mono without adding any element. SleeveBuilder's placement
 * geometry is checked directly for a pipe through a wall. Two dialogs are driven by handlers that
 * Dialogs.Answer runs on the shown form, and their results are read from model.Stored. A last
 * check covers how the configuration reports linked-model issues.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleBex;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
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
            // The element count taken before and after shows that none of the three commands left
            // anything in the document when it threw.
            int before = new FilteredElementCollector(model.Document).GetElementCount();

            // Each command sits in its own Assert.Throws, so each one must throw by itself; the
            // stop on WPF's Keyboard surfaces here as FileNotFoundException.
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
            // Wall 200 is wrapped as the only host given to GetSleevePlacements, so the pipe can
            // yield at most one placement.
            var host = new ElementThickness(new SleeveBuilder(), model[200]);

            // Assert.Single fails if the pipe yields no placement or more than one.
            SleevePlacement placement = Assert.Single(SleeveBuilder.GetSleevePlacements(model[100], new[] { host }, null));

            Assert.True(host.IsValid);
            Assert.Equal(0.5, host.Thickness);
            // Worked numbers: the pipe runs along x from 0 to 20 and the wall's box spans x 9.75
            // to 10.25, so the crossings are 9.75 and 10.25 and their distance is 0.5 (compared to
            // six decimals).
            Assert.Equal(0.5, placement.PassThroughDistance, 6);
            // The two intersections are sorted first because the test does not rely on which one
            // comes first.
            Assert.Equal(new[] { 9.75, 10.25 }, new[] { placement.Intersection1.X, placement.Intersection2.X }.OrderBy(x => x));
        }

        /// <summary>
        /// The dialog offers the statuses that the model's sleeves already carry (the start's hook SleeveBuilder.GetStatusSelections),
        /// and its OK stores the status picked among them.
        /// </summary>
        [Fact]
        public void SleevesConfiguration_OffersTheStatusesUsedBefore_OkStoresTheConfiguration()
        {
            Started.Ensure();
            // Sleeves 70 and 71 both carry "Placed" in the parameter named #35193, so the dialog
            // must collapse the duplicate into a single offered status.
            TestModel model = ModelBuilder.Plan()
                .Add(50, "Family", "OST_TitleBlocks", "Title block")
                .Add(51, "FamilySymbol", "OST_TitleBlocks", "A1", new { family = 50, active = true })
                .Add(60, "Family", "OST_GenericModel", "Sleeve")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Round", new { family = 60, active = true, parameters = new[] { ModelBuilder.Parameter("ESC_SLEEVE_TYPE_COMPONENT", "Sleeve"), ModelBuilder.Parameter("ESC_SLEEVE_SUBCOMPONENT", "Round") } })
                .Add(70, "FamilyInstance", "OST_GenericModel", "A", new { type = 61, point = new[] { 0.0, 0, 0 }, parameters = new[] { ModelBuilder.Parameter("#35193", "Placed") } })
                .Add(71, "FamilyInstance", "OST_GenericModel", "B", new { type = 61, point = new[] { 5.0, 0, 0 }, parameters = new[] { ModelBuilder.Parameter("#35193", "Placed") } })
                .Open();
            object[] offered = null;
            // The command runs inside this using, so the handler is in place when the
            // configuration form opens.
            using (Dialogs.Answer<Form>(f =>
            {
                ComboBoxEdit status = Dialogs.Find<ComboBoxEdit>(f, "StatusOnPlacementComboBoxEdit");
                offered = status.Properties.Items.Cast<object>().ToArray();
                // With one status offered, the first item is "Placed".
                status.EditValue = offered[0];
                Dialogs.Click(f, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new SleevesCommand(), model));
            }

            Assert.Equal(new object[] { "Placed" }, offered);
            // The stored configuration is matched as serialized text, including the exact spacing
            // after the colon.
            Assert.Contains("\"PlacementStatus\": \"Placed\"", model.Stored);
        }

        /// <summary>The manual dialog, opened as the placing command opens it, keeps the saved family and type that are not the first, and its OK returns and stores them with the sizes entered.</summary>
        [Fact]
        public void ManualSleevesDialog_KeepsTheSavedFamilyAndType_OkStoresTheSizesEntered()
        {
            Started.Ensure();
            // Each type built here carries the component and subcomponent parameters that name its
            // sleeve family and type in the dialog.
            object Sleeve(int family, string component, string subcomponent) => new { family, active = true, parameters = new[] { ModelBuilder.Parameter("#34673", "#34789"), ModelBuilder.Parameter("ESC_SLEEVE_TYPE_COMPONENT", component), ModelBuilder.Parameter("ESC_SLEEVE_SUBCOMPONENT", subcomponent) } };
            TestModel model = ModelBuilder.Plan()
                .Add(60, "Family", "OST_GenericModel", "Pipe sleeve")
                .Add(61, "FamilySymbol", "OST_GenericModel", "Round", Sleeve(60, "Pipe", "Round"))
                .Add(70, "Family", "OST_GenericModel", "Wall sleeve")
                .Add(71, "FamilySymbol", "OST_GenericModel", "Thin", Sleeve(70, "Wall", "Thin"))
                .Add(72, "FamilySymbol", "OST_GenericModel", "Thick", Sleeve(70, "Wall", "Thick"))
                .Open();
            var saved = model.Document.GetConfiguration<SleevesConfigurationData>();
            // Thick is the second type of family 70, so showing it proves the saved choice is
            // restored and not the first type taken by default.
            saved.LastManualFamilyName = "Wall";
            saved.LastManualFamilyType = "Thick";
            model.Document.StoreConfigurationData(saved);

            // The configuration is read back after storing, so the dialog gets the saved family
            // and type.
            var configuration = model.Document.GetConfiguration<SleevesConfigurationData>();
            string shown = null;
            bool reachable = false;
            using (var dialog = new ManualSleevesDialog(model.Document, configuration, new SleevesSettings(), SleeveBuilder.GetFamilySymbolsByName(false), configuration.PlacementDefinitions))
            using (Dialogs.Answer<ManualSleevesDialog>(f =>
            {
                shown = Dialogs.Find<ComboBoxEdit>(f, "FamilyComboBoxEdit").Text + "/" + Dialogs.Find<ComboBoxEdit>(f, "TypeComboBoxEdit").Text;
                // Reachability is checked before the sizes are typed, while the dialog is shown as
                // first opened.
                reachable = new[] { "WidthTextEdit", "HeightTextEdit" }.All(name => Dialogs.Reachable(Dialogs.Find<TextEdit>(f, name)));
                Dialogs.Find<TextEdit>(f, "WidthTextEdit").EditValue = 0.25;
                Dialogs.Find<TextEdit>(f, "HeightTextEdit").EditValue = 0.75;
                Dialogs.Click(f, "OKButton");
            }))
            {
                // ShowDialog blocks until the handler's OK click ends the dialog; the captured
                // values are asserted only after it returns.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                ManualSleeveParameters result = dialog.SleeveParameters;
                Assert.Equal("Wall/Thick", shown);
                Assert.True(reachable);
                // The height typed in comes back as the result's Length.
                Assert.Equal(new object[] { "Wall", "Thick", 0.25, 0.75 }, new object[] { result.FamilyName, result.FamilyType, result.Width, result.Length });
            }

            // OK also writes the sizes into the document's stored configuration, not only into the
            // returned parameters.
            Assert.Contains("\"LastManualWidth\": 0.25", model.Stored);
            Assert.Contains("\"LastManualHeight\": 0.75", model.Stored);
        }

        /// <summary>
        /// Before sleeves are placed the user is asked about the linked models chosen as sources:
        /// one that the model does not hold loaded is an issue; with none chosen there is none.
        /// </summary>
        [Fact]
        public void SleevesConfiguration_ChosenLinkNotLoaded_IsALinkedModelIssue()
        {
            TestModel model = PipeThroughWall();

            // With no linked sources chosen there is nothing to check, so no issue.
            Assert.False(new SleevesConfigurationData().HasLinkedModelIssues(model.Document));
            // The model holds no loaded link, so the chosen source "Structure" counts as an issue.
            Assert.True(new SleevesConfigurationData { LinkedModelSources = new[] { "Structure" } }.HasLinkedModelIssues(model.Document));
        }
    }
}
