using System;
using System.Windows.Forms;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Core.Revit.Utilities;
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

        /// <summary>Each rule form stores its configuration in the model on OK.</summary>
        [Fact]
        public void RuleForms_Ok_StoreTheirConfigurationsInTheModel()
        {
            TestModel model = Workshared();
            using (Dialogs dialogs = Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ParameterSyncCommand(), model));
                Assert.Equal(Result.Succeeded, Commands.Run(new ColorizerCommand(), model));
                Assert.Equal(Result.Succeeded, Commands.Run(new WorksetManagerCommand(), model));
                Assert.Equal(3, dialogs.Answered.Count);
            }

            string stored = model.Stored;
            Assert.Contains("ParameterSyncData", stored);
            Assert.Contains("ColorizerData", stored);
            Assert.Contains("WorksetManagerData", stored);
        }

        /// <summary>
        /// The macro rules' schema GUID is a hidden string, and the per-user renumbering settings are
        /// kept under a GUID built with a hidden format: both jobs stop there under the tests, before their form.
        /// </summary>
        [Fact]
        public void MacroAndRenumberForms_StopOnTheirHiddenStorageGuids()
        {
            TestModel model = Workshared();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Throws<FormatException>(() => Commands.Run(new MacroExecutionCommand(), model));
                Assert.Throws<FormatException>(() => Commands.Run(new RenumberCommand(), model));
                Assert.Empty(dialogs.Answered);
            }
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

        [Fact]
        public void Renumber2_PickAbandoned_IsCancelled()
        {
            TestModel model = Workshared();

            Assert.Equal(Result.Cancelled, Commands.Run(new RenumberCommand2(), model));
            Assert.False(model.Document.IsModified);
        }

        [Fact]
        public void PowerShellScript_EditorCancelled_KeepsTheStoredRule()
        {
            TestModel model = Workshared();
            string before = PowerShellScriptCommand.TestRule.PowerShellScript;
            using (Dialogs.Answer<PowerShellScriptInput<PowerShellTestRule>>(f =>
            {
                Dialogs.Find<MemoEdit>(f, "ScriptMemoEdit").Text = "$element.Name";
                Dialogs.Click(f, "Cancel_Button");
            }))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new PowerShellScriptCommand(), model));
            }

            Assert.Equal(before, PowerShellScriptCommand.TestRule.PowerShellScript);
        }

        /// <summary>The PowerShell stand-in runs no script, so the picked element's result is empty and the user is told so.</summary>
        [Fact]
        public void PowerShellScript_AcceptedRuleOnPickedElement_StoresTheRuleAndReportsTheResult()
        {
            TestModel model = Workshared().Pick(100);
            using (Dialogs dialogs = Dialogs.Answer<PowerShellScriptInput<PowerShellTestRule>>(f =>
            {
                Dialogs.Find<MemoEdit>(f, "ScriptMemoEdit").Text = "$element.Name";
                Dialogs.Click(f, "OKButton");
            }))
            {
                dialogs.CloseUnexpected = true;
                Commands.Run(new PowerShellScriptCommand(), model);
                Assert.NotEmpty(dialogs.Closed);
            }

            Assert.Equal("$element.Name", PowerShellScriptCommand.TestRule.PowerShellScript);
        }
    }
}
