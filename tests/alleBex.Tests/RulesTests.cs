using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The rule forms (parameter sync, colorizer, macros, worksets, renumbering) and the PowerShell test rule.</summary>
    public class RulesTests
    {
        private static TestModel Workshared() => ModelBuilder.Plan()
            .Set("workshared", true)
            .Set("worksets", Newtonsoft.Json.Linq.JArray.FromObject(new[] { new { id = 1, name = "Shared", guid = "6f2e3a4b-1c2d-4e5f-8a9b-0c1d2e3f4a5b" } }))
            .Pipe(100, 0, 10)
            .Open();

        /// <summary>
        /// Each rule form stores its configuration in the model on OK; the started add-in then
        /// re-registers its updaters, which read the macro rules too, whose schema GUID is hidden.
        /// </summary>
        [Fact]
        public void RuleForms_Ok_StoreTheirConfigurationsInTheModel()
        {
            Started.Ensure();
            TestModel model = Workshared();
            using (Dialogs dialogs = Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Throws<FormatException>(() => Commands.Run(new ParameterSyncCommand(), model));
                Assert.Throws<FormatException>(() => Commands.Run(new ColorizerCommand(), model));
                Assert.Throws<FormatException>(() => Commands.Run(new WorksetManagerCommand(), model));
                Assert.Equal(3, dialogs.Answered.Count);
            }

            string stored = model.Stored;
            Assert.Contains(new ParameterSyncData().RevitFieldName + "=", stored);
            Assert.Contains(new ColorizerData().RevitFieldName + "=", stored);
            Assert.Contains(new WorksetManagerData().RevitFieldName + "=", stored);
        }

        /// <summary>
        /// The macro rules' schema GUID is a hidden string, and the per-user renumbering settings are
        /// kept under a GUID built with a hidden format: these jobs stop there, before their form or pick.
        /// </summary>
        [Fact]
        public void MacroAndRenumberJobs_StopOnTheirHiddenStorageGuids()
        {
            TestModel model = Workshared();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Throws<FormatException>(() => Commands.Run(new MacroExecutionCommand(), model));
                Assert.Throws<FormatException>(() => Commands.Run(new RenumberCommand(), model));
                Assert.Throws<FormatException>(() => Commands.Run(new RenumberCommand2(), model));
                Assert.Empty(dialogs.Answered);
                Assert.Empty(dialogs.Closed);
            }
        }

        /// <summary>
        /// What the macro rules' editor offers (ParameterSyncConfiguration's macro column): each macro of the
        /// model's built modules, named after its module.
        /// </summary>
        [Fact]
        public void MacroRules_OfferTheModelsMacros()
        {
            TestModel model = ModelBuilder.Plan()
                .Set("macros", Newtonsoft.Json.Linq.JObject.FromObject(new { Module1 = new[] { "Macro1", "Macro2" } }))
                .Open();
            string separator = alleBex.Properties.Resources.MACRO_MODULE_LINE_NAME;

            Assert.Equal(new[] { "Module1" + separator + "Macro1", "Module1" + separator + "Macro2" }, MacroExecutionCommand.GetMacroNames(model.Document));
        }

        [Fact]
        public void WorksetManager_ModelNotWorkshared_FailsBeforeTheForm()
        {
            TestModel model = ModelBuilder.Plan().Open();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Failed, Commands.Run(new WorksetManagerCommand(), model));
                Assert.Empty(dialogs.Answered);
            }
        }

        /// <summary>
        /// What RenumberCommand2 runs after its settings are loaded: the picked parts, each once,
        /// are grouped by part name (ByService) in the order they were picked; a cancelled pick
        /// gives no group, which ends the command as Cancelled.
        /// </summary>
        [Fact]
        public void Renumber2_CollectGroups_ByService_GroupsThePickedPartsByName_CancelledPickGivesNone()
        {
            TestModel model = ModelBuilder.Plan()
                .Add(201, "FabricationPart", "OST_FabricationPipework", "Elbow")
                .Add(202, "FabricationPart", "OST_FabricationPipework", "Straight")
                .Add(203, "FabricationPart", "OST_FabricationPipework", "Elbow")
                .Open()
                .PickMany(201, 202, 203, 201);
            RenumberCommand2 command = Renumbering(RenumberCollectionMode.ByService, new RenumberConfigurationData());

            IList<IList<Element>> groups = command.CollectGroups(model.UIDocument);

            Assert.Equal(new[] { "201 203", "202" }, groups.Select(group => string.Join(" ", group.Select(element => element.Id.IntegerValue))));
            Assert.Empty(command.CollectGroups(model.UIDocument));
        }

        /// <summary>
        /// Elements that no rule matches are listed to the user; cancelling there ends the
        /// renumbering unfinished.
        /// </summary>
        [Fact]
        public void Renumber2_UnmatchedElementsCancelled_EndsUnfinished()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();
            RenumberCommand2 command = Renumbering(RenumberCollectionMode.ByService, new RenumberConfigurationData());
            IList<IList<Element>> groups = new List<IList<Element>> { new List<Element> { model[100] } };

            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.False(command.RenumberElements(model.Document, model.UIDocument.ActiveView, groups, null));
                Assert.Single(dialogs.Closed);
            }
        }

        /// <summary>
        /// The renumbering options dialog: the run box alone orders by selection, and the
        /// starting-element box, which checks the run box, by run; unchecking the run box clears
        /// both. Options set on the dialog show again as they were.
        /// </summary>
        [Fact]
        public void RenumberDialog_OrderChosenByTheBoxes_AndStoredOptionsShownAgain()
        {
            using (var dialog = new Core.Revit.Renumber.Forms.RenumberDialog())
            {
                CheckEdit run = Dialogs.Find<CheckEdit>(dialog, "SelectRunCheckEdit");
                CheckEdit element = Dialogs.Find<CheckEdit>(dialog, "SelectElementCheckEdit");
                Dialogs.Find<RadioGroup>(dialog, "RenumberByRadioGroup").SelectedIndex = 0;

                run.Checked = true;
                Assert.Equal(RenumberOrderMode.BySelection, dialog.Options.OrderMode);
                element.Checked = true;
                Assert.True(run.Checked);
                Assert.Equal(RenumberOrderMode.ByRun, dialog.Options.OrderMode);
                run.Checked = false;
                Assert.Equal(RenumberOrderMode.None, dialog.Options.OrderMode);

                foreach (RenumberOrderMode order in new[] { RenumberOrderMode.BySelection, RenumberOrderMode.ByRun, RenumberOrderMode.None })
                {
                    dialog.Options = new RenumberOptionsConfigurationData { OrderMode = order, CollectionMode = RenumberCollectionMode.BySpool };
                    Assert.Equal(order, dialog.Options.OrderMode);
                }
                Assert.Equal(1, Dialogs.Find<RadioGroup>(dialog, "RenumberByRadioGroup").SelectedIndex);
            }
        }

        /// <summary>The command's settings, as RunRenumber would have loaded them.</summary>
        private static RenumberCommand2 Renumbering(RenumberCollectionMode mode, RenumberConfigurationData rules)
        {
            var command = new RenumberCommand2();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(RenumberCommand2).GetProperty("RenumberOptions", flags).SetValue(command, new RenumberOptionsConfigurationData { CollectionMode = mode });
            typeof(RenumberCommand2).GetProperty("RenumberConfig", flags).SetValue(command, rules);
            return command;
        }

        /// <summary>The command stops under Mono at the modifier-key check (WPF Keyboard), before the rule editor.</summary>
        [Fact]
        public void PowerShellScript_StopsAtTheModifierKeyUnderMono()
        {
            TestModel model = Workshared();

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new PowerShellScriptCommand(), model));
        }

        /// <summary>The rule editor that the command opens next: Cancel keeps the rule, OK copies the edited script into it.</summary>
        [Fact]
        public void PowerShellScriptEditor_CancelKeepsTheRule_OkTakesTheEditedScript()
        {
            Workshared();
            var rule = new PowerShellTestRule { PowerShellScript = "$from" };
            using (Dialogs.Answer<PowerShellScriptInput<PowerShellTestRule>>(f =>
                {
                    Dialogs.Find<MemoEdit>(f, "ScriptMemoEdit").Text = "$element.Name";
                    Dialogs.Click(f, "Cancel_Button");
                })
                .Then<PowerShellScriptInput<PowerShellTestRule>>(f =>
                {
                    Dialogs.Find<MemoEdit>(f, "ScriptMemoEdit").Text = "$element.Name";
                    Dialogs.Click(f, "OKButton");
                }))
            {
                Assert.False(PowerShellScriptInput<PowerShellTestRule>.EditRule(null, ref rule, new PowerShellScriptCommand(), null, null, null, ""));
                Assert.Equal("$from", rule.PowerShellScript);

                Assert.True(PowerShellScriptInput<PowerShellTestRule>.EditRule(null, ref rule, new PowerShellScriptCommand(), null, null, null, ""));
                Assert.Equal("$element.Name", rule.PowerShellScript);
            }
        }
    }
}
