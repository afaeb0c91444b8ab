using System;
using alleBex.Core.Revit.Spooling;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class SpoolTests
    {
        private static TestModel Spool() => ModelBuilder.Plan()
            .Pipe(100, 0, 10)
            .Pipe(101, 10, 20)
            .Add(8, "AssemblyInstance", "OST_Assemblies", "Spool 1")
            .Open();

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

        [Fact]
        public void SpoolSheets_PickAbandoned_EndsWithoutSheets()
        {
            TestModel model = Spool();
            model.Document.StoreConfigurationData(new SpoolGenerationData { NextSpoolName = "S-001" });

            using (new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new SpoolSheetsCommand(), model));
            }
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
    }
}
