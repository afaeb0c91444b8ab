using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Reports, tables, data profiles and the project archive.</summary>
    public class ReportsTests
    {
        [Fact]
        public void ReportForms_Ok_StoreTheirConfigurationsInTheModel()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Open();
            using (Dialogs.Answer<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton"))
                .Then<Form>(f => Dialogs.Click(f, "OKButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new DataProfilesCommand(), model));
                Assert.Equal(Result.Succeeded, Commands.Run(new ReportsCommand(), model));
                Assert.Equal(Result.Succeeded, Commands.Run(new ConfigureTablesCommand(), model));
            }

            string stored = model.Stored;
            Assert.Contains("DataProfilesConfigurationData", stored);
            Assert.Contains("ReportsConfigurationData", stored);
            Assert.Contains("TablesConfigurationData", stored);
        }

        [Fact]
        public void Archive_CopiesTheProjectFolderToTheChosenFolder()
        {
            TestModel model = ModelBuilder.Plan().Open();
            string source = Path.Combine(model.Folder, "project");
            string target = Path.Combine(model.Folder, "archive");
            Directory.CreateDirectory(Path.Combine(source, "families"));
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(source, "notes.txt"), "notes");
            File.WriteAllText(Path.Combine(source, "families", "valve.rfa"), "family");

            using (new Dialogs().ThenFolder(source).ThenFolder(target))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportCommand2(), model));
            }

            Assert.Equal("notes", File.ReadAllText(Path.Combine(target, "notes.txt")));
            Assert.Equal("family", File.ReadAllText(Path.Combine(target, "families", "valve.rfa")));
        }

        [Fact]
        public void Archive_TargetInsideTheSource_IsRefusedAndAskedAgain()
        {
            TestModel model = ModelBuilder.Plan().Open();
            string source = Path.Combine(model.Folder, "project");
            Directory.CreateDirectory(Path.Combine(source, "inside"));
            File.WriteAllText(Path.Combine(source, "notes.txt"), "notes");

            using (Dialogs dialogs = new Dialogs().ThenFolder(source).ThenFolder(Path.Combine(source, "inside")).Then<Form>(f => f.Close()).Then<Form>(f => f.Close()))
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new ExportCommand2(), model));
                Assert.Equal(4, dialogs.Answered.Count);
            }

            Assert.False(File.Exists(Path.Combine(source, "inside", "notes.txt")));
        }
    }
}
