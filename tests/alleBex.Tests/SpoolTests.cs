using System;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class SpoolTests
    {
        /// <summary>Two connected pipes, members of the spool assembly 8.</summary>
        private static TestModel Spool() => ModelBuilder.Plan()
            .Pipe(100, 0, 10, fields: new { assembly = 8 })
            .Pipe(101, 10, 20, connectedTo: 100, fields: new { assembly = 8 })
            .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1")
            .Open();

        /// <summary>The spooling selection filter lets pipes and assemblies through, as the user sets it up.</summary>
        private static TestModel Spooling(TestModel model)
        {
            string filter = new SelectionFilter { CategoryIds = new[] { (int)BuiltInCategory.OST_PipeCurves, (int)BuiltInCategory.OST_Assemblies } }.SerializeFilter();
            model.Document.StoreConfigurationData(new SelectionConfigurationData { FeatureSelectionInfos = new[] { new FeatureSelectionInfo { Feature = SelectionConfigurationFeatures.Spooling, SelectionFilterData = filter } } });
            return model;
        }

        /// <summary>The product's spool-name (sheet number) parameter.</summary>
        private static object SpoolName(string value) => ModelBuilder.Parameter(ParameterIds.GetString(21966), value);

        private static void AnswerYes(System.Windows.Forms.Form box) =>
            System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Windows.Forms.Button>(box.Controls), b => b.Text.Replace("&", "") == "Yes").PerformClick();

        private static int Sheets(TestModel model) => new FilteredElementCollector(model.Document).OfClass(typeof(ViewSheet)).GetElementCount();

        /// <summary>SpoolManagerCommand.GetSpoolManagerForm is never assigned.</summary>
        [Fact]
        public void SpoolManager_StopsOnItsUnassignedFormFactory()
        {
            TestModel model = Spool();
            using (new Dialogs { CloseUnexpected = true })
            {
                Assert.Throws<NullReferenceException>(() => Commands.Run(new SpoolManagerCommand(), model));
            }
        }

        [Fact]
        public void SpoolSheets_NoSpoolNameConfigured_CreatesNoSheet()
        {
            TestModel model = Spool();

            Assert.Equal(Result.Cancelled, Commands.Run(new SpoolSheetsCommand(), model));
            Assert.Equal(0, Sheets(model));
        }

        /// <summary>Each pick takes the next spool name, which then counts up in the document.</summary>
        [Fact]
        public void SpoolSheets_OnePick_CountsTheSpoolNameUp()
        {
            TestModel model = Spooling(Spool()).Pick(100);
            model.Document.StoreConfigurationData(new SpoolGenerationData { NextSpoolName = "S-001" });

            Assert.Equal(Result.Succeeded, Commands.Run(new SpoolSheetsCommand(), model));
            Assert.Equal("S-002", model.Document.GetConfiguration<SpoolGenerationData>().NextSpoolName);
            Assert.Equal(0, Sheets(model));
        }

        /// <summary>Both sheet commands start with a pick; abandoning it ends them with nothing changed.</summary>
        [Fact]
        public void SheetAssignment_PickAbandoned_IsCancelled()
        {
            TestModel model = Spool();

            Assert.Equal(Result.Cancelled, Commands.Run(new ExportSheetsCommand(), model));
            Assert.Equal(Result.Cancelled, Commands.Run(new AllebexRibbonCommand(), model));
            Assert.Equal(0, Sheets(model));
        }
    
        /// <summary>The spool of the picked part gets its number written to it; its stale sheet goes.</summary>
        [Fact]
        public void AllebexRibbon_Confirmed_NumbersTheSpoolAndDropsItsOldSheet()
        {
            string number = ParameterIds.GetString(22022);
            TestModel model = Spooling(ModelBuilder.Plan()
                .Pipe(100, 0, 10, fields: new { assembly = 8, parameters = new[] { SpoolName("S-1"), ModelBuilder.Parameter(number, "") } })
                .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1", new { parameters = new[] { SpoolName("S-1") } })
                .Add(20, "ViewSheet", null, "S-1", new { parameters = new[] { SpoolName("S-1") } })
                .Open()).Pick(100);

            using (Dialogs.Answer<System.Windows.Forms.Form>(AnswerYes))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new AllebexRibbonCommand(), model));
            }
            Assert.Equal(0, Sheets(model));
            Assert.Equal(Properties.Resources.SingletonHolder9, model[100].LookupParameter(number).AsString());
        }
    
        /// <summary>A part picked for a spool sheet takes the sheet's number.</summary>
        [Fact]
        public void ExportSheets_PickedPart_JoinsTheSheetOfThePickedSpool()
        {
            string sheet = ParameterIds.GetString(21953) + "1";
            TestModel model = Spooling(ModelBuilder.Plan()
                .Pipe(100, 0, 10, fields: new { assembly = 8, parameters = new[] { SpoolName(sheet) } })
                .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1", new { parameters = new[] { SpoolName(sheet) } })
                .Pipe(102, 10, 20, fields: new { parameters = new[] { SpoolName("") } })
                .Open()).Pick(100).Pick(102);

            using (new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ExportSheetsCommand(), model));
            }
            Assert.Equal(sheet, SpoolNameReader.GetName(model[102]));
        }
    }
}
