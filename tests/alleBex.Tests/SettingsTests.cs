using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;
using alleBex.Core.Revit.Shortcuts;
using alleBex.Core.Revit.Shortcuts.Forms;
using alleBex.Core.Revit.UI;
using alleBexMechanical;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The settings commands: settings forms, shortcuts, configuration export and the personal-settings reset.</summary>
    public class SettingsTests
    {
        [Fact]
        public void OpenSettings_ShowsTheSelectionConfigurationForm()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            using (Dialogs dialogs = Dialogs.Answer<Form>(d => Dialogs.Click(d, "Cancel_Button")))
            {
                Commands.Run(new OpenSettingsCommand(), model);
                // A generic type's Name carries its arity suffix "`1".
                Assert.Equal("SelectionConfigurationDialog`1", Assert.Single(dialogs.Answered).GetType().Name);
            }
        }

        [Fact]
        public void ConfigurationButton_OkStoresTheSelectionConfigurationInTheModel()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            using (Dialogs dialogs = Dialogs.Answer<Form>(d =>
            {
                // A filter that differs from the feature's default is the one that is stored.
                Dialogs.Find<BaseEdit>(d, "QuickToolsSelectionFilterEditButton").EditValue = new alleBex.Core.Revit.SelectionFilter.SelectionFilter();
                Dialogs.Click(d, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ConfigurationButton(), model));
                Assert.Equal("SelectionConfigurationDialog`1", Assert.Single(dialogs.Answered).GetType().Name);
            }

            // Only the feature whose filter was changed gets an entry.
            Assert.Equal(SelectionConfigurationFeatures.QuickTools, Assert.Single(model.Document.GetConfiguration<SelectionConfigurationData>().FeatureSelectionInfos).Feature);
        }

        /// <summary>
        /// OK asks for the target folder; under Mono the export then stops where it looks up every
        /// configuration type, as the assembly's types with WPF fields do not load.
        /// </summary>
        [Fact]
        public void ExportConfigurations_OkAsksForTheFolder_ThenStopsOnTheWpfTypesUnderMono()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Open();
            // A unique folder per run, so earlier exports cannot interfere.
            string folder = Path.Combine(Path.GetTempPath(), "alleBex.Tests", "export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Exception stop = null;
            // OK opens the folder picker from its click, so it is pressed after the answer returns
            // (BeginInvoke keeps what the click throws, which is caught here).
            using (Dialogs dialogs = Dialogs.Answer<ExportConfigurationsDialog>(d => d.BeginInvoke((Action)(() => stop = Record.Exception(() => Dialogs.Click(d, "OKButton"))))).ThenFolder(folder))
            {
                // The run still succeeds: the exception thrown by the click is recorded inside the
                // BeginInvoke call, not thrown out of the command.
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportConfigurationsCommand(), model));
                // The answers are the export dialog and the folder picker.
                Assert.Equal(2, dialogs.Answered.Count);
            }

            Assert.IsType<System.Reflection.ReflectionTypeLoadException>(stop);
        }

        [Fact]
        public void ShortcutSettings_OkSavesTheEditedShortcuts()
        {
            var stored = ConfigurationData.Get<ShortcutTransaction>();
            stored.Preferences = new[] { new UserShortcut { DisplayName = "Old", FilePathValue = "a.txt" } };
            // The shortcut is saved first so the dialog loads exactly one row to edit.
            stored.Save();
            using (Dialogs.Answer<UserShortcutsSettingsDialog>(d =>
            {
                ((BindingList<UserShortcut>)Dialogs.Find<GridControl>(d, "ShortcutsGridControl").DataSource)[0].DisplayName = "New";
                Dialogs.Click(d, "OKButton");
            }))
            {
                // The command runs with no model open.
                Assert.Equal(Result.Succeeded, Commands.Run(new ShortcutSettingsCommand(), null));
            }

            // The data is reloaded so the check sees the saved values, not the object edited
            // above.
            stored.Reload();
            Assert.Equal("New", Assert.Single(stored.Preferences).DisplayName);
        }

        [Fact]
        public void ShortcutSettings_CancelKeepsTheStoredShortcuts()
        {
            var stored = ConfigurationData.Get<ShortcutTransaction>();
            stored.Preferences = new[] { new UserShortcut { DisplayName = "Old" } };
            stored.Save();
            using (Dialogs.Answer<UserShortcutsSettingsDialog>(d =>
            {
                ((BindingList<UserShortcut>)Dialogs.Find<GridControl>(d, "ShortcutsGridControl").DataSource)[0].DisplayName = "New";
                Dialogs.Click(d, "Cancel_Button");
            }))
            {
                // The result is not checked; only the stored shortcuts matter.
                Commands.Run(new ShortcutSettingsCommand(), null);
            }

            stored.Reload();
            Assert.Equal("Old", Assert.Single(stored.Preferences).DisplayName);
        }

        [Fact]
        public void UserSettings_ResetSuppressedMessages_ShowsEverySuppressedMessageAgain()
        {
            // The settings are static, so a fresh instance keeps state from other tests out.
            ApplicationBase.UserSettingsDataCore = new MechanicalApplication.UserSettingsData();
            ApplicationBase.UserSettingsDataCore.SuppressedDialogsRememberedData.SuppressedMessages = new[] { new SuppressibleDialogMessage() };
            using (Dialogs.Answer<ResetUserSettings>(d =>
            {
                // The checkbox selects which part of the settings the reset clears.
                d.SuppressedMessagesCheckEdit.Checked = true;
                Dialogs.Click(d, "OKButton");
            }))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new UserSettingsCommand(), null));
            }

            Assert.Empty(ApplicationBase.UserSettingsDataCore.SuppressedDialogsRememberedData.SuppressedMessages);
        }

        [Fact]
        public void UserSettings_Cancelled_ResetsNothing()
        {
            ApplicationBase.UserSettingsDataCore = new MechanicalApplication.UserSettingsData();
            ApplicationBase.UserSettingsDataCore.SuppressedDialogsRememberedData.SuppressedMessages = new[] { new SuppressibleDialogMessage() };
            using (Dialogs.Answer<ResetUserSettings>(d =>
            {
                d.SuppressedMessagesCheckEdit.Checked = true;
                Dialogs.Click(d, "Cancel_Button");
            }))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new UserSettingsCommand(), null));
            }

            // Cancel leaves the one suppressed message in place.
            Assert.Single(ApplicationBase.UserSettingsDataCore.SuppressedDialogsRememberedData.SuppressedMessages);
        }
    }
}
