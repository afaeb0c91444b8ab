using System;
using System.Linq;
using System.Windows.Forms;
using alleBex;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    public class HangerTests
    {
        /// <summary>
        /// The hanger placement configuration is kept per user, under a storage GUID built from a hidden
        /// format string, so Guid parsing fails before the dialog opens and nothing is placed.
        /// </summary>
        [Fact]
        public void HangerPlacement_StopsOnTheHiddenPerUserStorageGuid()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 20).Open();
            int before = new FilteredElementCollector(model.Document).GetElementCount();

            Assert.Throws<FormatException>(() => Commands.Run(new HangerPlacementCommand(), model));

            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }

        /// <summary>
        /// A picked assembly of a two-rod family hanger and a pipe 10 long: the hanger carries two point loads,
        /// so each takes 5, which OK writes to the hanger. A cancelled pick ends the command before the dialog.
        /// </summary>
        [Fact]
        public void RodSupportPointLoad_Ok_WritesTheLengthPerRodToTheHanger_CancelledPickEndsIt()
        {
            string length = ParameterIds.GetString(154150), rodNumber = ParameterIds.GetString(240797), pointLoad = ParameterIds.GetString(240810);
            TestModel model = ModelBuilder.Plan()
                .Add(400, "AssemblyInstance", "OST_Assemblies")
                .Pipe(100, 0, 10, fields: new { assembly = 400, parameters = new[] { ModelBuilder.Parameter(length, 10.0) } })
                .Add(300, "FamilyInstance", "OST_PipeAccessory", "Hanger", new { assembly = 400, point = new[] { 5.0, 0, 10 }, parameters = new[] { ModelBuilder.Parameter(pointLoad, 0.0) } })
                .Add(301, "FamilyInstance", "OST_PipeAccessory", "Rod", new { superComponent = 300, point = new[] { 4.5, 0, 12 }, parameters = new[] { ModelBuilder.Parameter(rodNumber, "1") } })
                .Add(302, "FamilyInstance", "OST_PipeAccessory", "Rod", new { superComponent = 300, point = new[] { 5.5, 0, 12 }, parameters = new[] { ModelBuilder.Parameter(rodNumber, "2") } })
                .Open();
            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Cancelled, Commands.Run(new RodSupportPointLoadCommand(), model));
                Assert.Empty(dialogs.Closed);
            }
            Assert.Equal(0.0, model[300].LookupParameter(pointLoad).AsDouble());
            model.Pick(400);

            using (Dialogs.Answer<HangerPointLoadDialog>(d => Dialogs.Click(d, "OKButton")))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new RodSupportPointLoadCommand(), model));
            }

            Assert.Equal(5.0, model[300].LookupParameter(pointLoad).AsDouble());
            Assert.Equal(0.0, model[100].LookupParameter(pointLoad)?.AsDouble() ?? 0.0);
        }

        /// <summary>
        /// The worker the command builds for each placement along a picked run, with the project's profile and hanger
        /// families configuration: it takes its level from the run's first element; with no hanger family loaded it
        /// reports the family it needs instead of placing one, and with the profile's hanger type loaded it goes ahead.
        /// </summary>
        [Fact]
        public void HangerWorker_ReportsTheFamilyItNeeds_OrTakesTheProfilesHangerType()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 20)
                .Add(60, "Family", "OST_PipeAccessory", "Hanger")
                .Add(61, "FamilySymbol", "OST_PipeAccessory", "Hanger", new { family = 60, active = true })
                .Open();
            var pipe = (MEPCurve)model[100];
            Connector start = pipe.ConnectorManager.Lookup(0), end = pipe.ConnectorManager.Lookup(1);
            Line line = Line.CreateBound(start.Origin, end.Origin);
            var run = new RunLine(new[] { new LineElements(new[] { new InsulationSegment(pipe, start, end, end, new LineSegment[0]) }, line) }, line);
            Func<HangerFamiliesConfigurationProfile, FamilyTrapezeHanger> worker = profile =>
            {
                var hanger = new FamilyTrapezeHanger();
                hanger.Initialize(model.Document, model.Document, RevitExtensions.GetLevels(model.Document), new MultiRunConfiguration(),
                    new HangerPlacementConfigurationData(), profile, new HangerFamiliesConfigurationData(), new FamilySymbol[0], new PlacementContext(null, run, 1, null));
                return hanger;
            };

            FamilyTrapezeHanger withoutType = worker(new HangerFamiliesConfigurationProfile());
            Assert.Equal(10, withoutType.PlacementLevel.Id.IntegerValue);
            Assert.False(withoutType.TryGetFamilyName(out string familyName));
            Assert.False(string.IsNullOrEmpty(familyName));

            Assert.True(worker(new HangerFamiliesConfigurationProfile { HangerFamilySymbolId = model[61].UniqueId }).TryGetFamilyName(out familyName));
            Assert.Null(familyName);
        }

        /// <summary>
        /// The placement dialog offers the profiles of the document's hanger families configuration, as stored in the
        /// document, and keeps the one chosen.
        /// </summary>
        [Fact]
        public void HangerPlacementDialog_OffersTheStoredHangerProfiles_AndKeepsTheChosenOne()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 20).Open();
            model.Document.StoreConfigurationData(new HangerFamiliesConfigurationData
            {
                Profiles = new[] { new HangerFamiliesConfigurationProfile { Name = "Clevis" }, new HangerFamiliesConfigurationProfile { Name = "Trapeze" } }
            });

            using (HangerPlacementDialog dialog = HangerPlacementDialog.Instance(model.Document))
            {
                dialog.Configuration = new HangerPlacementConfigurationData();
                var profiles = (ComboBoxEdit)dialog.Controls["ProfileComboBoxEdit"];
                Assert.Equal(new object[] { "Clevis", "Trapeze" }, profiles.Properties.Items.Cast<object>());

                profiles.SelectedIndex = 1;

                Assert.Equal("Trapeze", dialog.Configuration.PlacementProfileName);
            }
        }
    }
}
