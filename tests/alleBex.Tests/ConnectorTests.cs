using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using alleBex;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class ConnectorTests
    {
        private static Connector End(TestModel model, int id, int connector) => ((MEPCurve)model[id]).ConnectorManager.Lookup(connector);

        /// <summary>Under Mono the command stops on WPF's Keyboard (IsModifierKeyPressed) before its pick.</summary>
        [Fact]
        public void ConnectedElements_StopsOnTheModifierKeyUnderMono()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Open();
            model.Pick(100);

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new ConnectedElementsCommand(), model));
            Assert.False(End(model, 100, 1).IsConnected);
        }

        /// <summary>What the command does with the picked pipe: each open end joins the open end of another element that lies on it.</summary>
        [Fact]
        public void ConnectedElements_PickedPipe_IsConnectedToTheAdjacentOpenEnd()
        {
            // The next pipe starts where the first ends up to rounding (0.1 + 0.2 is not 0.3).
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 0.3).Pipe(101, 0.1 + 0.2, 1).Pipe(102, 3, 4).Open();
            var helpers = ConnectedElementsCommand.DelegateCache.Instance;

            model.Document.RunInTransaction("Connect", () => helpers.GetConnectors(model[100]).ToList().ForEach(helpers.ConnectToAdjacent));

            Assert.True(End(model, 100, 1).IsConnectedTo(End(model, 101, 0)));
            Assert.False(End(model, 100, 0).IsConnected);
            Assert.False(End(model, 101, 1).IsConnected);
        }

        /// <summary>The join and trim commands start with a pick; abandoning it leaves the runs as they were (trim ends its pick loop normally).</summary>
        [Fact]
        public void RunCommands_PickAbandoned_LeaveTheRunsUnchanged()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Open();

            int before = new FilteredElementCollector(model.Document).GetElementCount();

            Assert.Equal(Result.Failed, Commands.Run(new ConnectorJoinCommand(), model));
            Assert.Equal(Result.Succeeded, Commands.Run(new TrimConnectorsCommand(), model));

            Assert.True(End(model, 100, 1).IsConnectedTo(End(model, 101, 0)));
            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }

        /// <summary>Under Mono the per-axis commands stop on WPF's Keyboard (IsModifierKeyPressed), which picks the turn's sign.</summary>
        [Fact]
        public void ParameterCopy_StopsOnTheModifierKeyUnderMono()
        {
            TestModel model = ModelBuilder.Plan().Add(300, "FamilyInstance", "OST_PipeAccessory", "Valve", new { point = new[] { 5.0, 0, 10 } }).Open();
            model.Pick(300);

            Assert.Throws<FileNotFoundException>(() => Commands.Run(new ParameterCopyZCommand(), model));
        }

        /// <summary>What the Z command does with the picked instance in a plan: turns it about the view's axis through its point.</summary>
        [Fact]
        public void ParameterCopyZ_TurnsThePickedInstanceAboutTheViewAxisThroughIt()
        {
            TestModel model = ModelBuilder.Plan().Add(300, "FamilyInstance", "OST_PipeAccessory", "Valve", new { point = new[] { 5.0, 0, 10 } }).Open();
            System.Type contextType = typeof(ParameterCopyCommandBase).GetNestedType("CommandContext", BindingFlags.NonPublic);
            object context = System.Activator.CreateInstance(contextType);
            contextType.GetField("elementIds").SetValue(context, new System.Collections.Generic.List<ElementId> { new ElementId(300) });
            contextType.GetField("document").SetValue(context, model.Document);
            contextType.GetField("owner").SetValue(context, new ParameterCopyZCommand());
            contextType.GetField("view").SetValue(context, model.Document.ActiveView);
            contextType.GetField("labelOffset").SetValue(context, System.Math.PI / 2);

            model.Document.RunInTransaction("Turn", () => contextType.GetMethod("AnnotateElements", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(context, null));

            var location = (LocationPoint)model[300].Location;
            Assert.Equal(System.Math.PI / 2, location.Rotation, 6);
            Assert.True(location.Point.IsAlmostEqualTo(new XYZ(5, 0, 10)));
        }

        /// <summary>Two runs that meet at a corner, picked one after the other: the trim joins their facing ends with an elbow.</summary>
        [Fact]
        public void TrimConnectors_RunsThatMeet_AreJoinedByAnElbow()
        {
            var connectors = new[]
            {
                new { id = 0, origin = new[] { 12.0, 2, 10 }, direction = new[] { 0.0, -1, 0 }, domain = "DomainPiping", radius = 0.1 },
                new { id = 1, origin = new[] { 12.0, 10, 10 }, direction = new[] { 0.0, 1, 0 }, domain = "DomainPiping", radius = 0.1 },
            };
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10)
                .Add(101, "Pipe", "OST_PipeCurves", null, new { curve = new[] { new[] { 12.0, 2, 10 }, new[] { 12.0, 10, 10 } }, level = 10, connectors }).Open();
            model.PickMany(100).PickMany(101);

            using (Dialogs dialogs = new Dialogs { CloseUnexpected = true })
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new TrimConnectorsCommand(), model));
                Assert.Empty(dialogs.Closed);
            }

            FamilyInstance elbow = new FilteredElementCollector(model.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Single();
            Assert.Equal(elbow.Id, End(model, 100, 1).AllRefs.Cast<Connector>().Single().Owner.Id);
            Assert.Equal(elbow.Id, End(model, 101, 0).AllRefs.Cast<Connector>().Single().Owner.Id);
            Assert.False(End(model, 100, 0).IsConnected);
        }

        /// <summary>
        /// A fabrication branch that stops 0.5 ft short of a main, within the user's reconnect
        /// tolerance, in a 3D view, its far end joined to the next straight: the join places the
        /// branch on the main, connected to it, rejoins the next straight (which, as facing
        /// straights are, is merged into the branch, so the run still ends where it did) and shows
        /// its summary.
        /// </summary>
        [Fact]
        public void ConnectorJoin_FabricationBranchShortOfAMain_IsPlacedOnTheMain()
        {
            Started.Ensure();
            var mainEnds = new[]
            {
                new { id = 0, origin = new[] { 0.0, 0, 10 }, direction = new[] { -1.0, 0, 0 }, domain = "DomainPiping", radius = 0.1 },
                new { id = 1, origin = new[] { 20.0, 0, 10 }, direction = new[] { 1.0, 0, 0 }, domain = "DomainPiping", radius = 0.1 },
            };
            var branchEnds = new[]
            {
                new { id = 0, origin = new[] { 10.0, 0.5, 10 }, direction = new[] { 0.0, -1, 0 }, domain = "DomainPiping", radius = 0.1, connectedTo = new int[0][] },
                new { id = 1, origin = new[] { 10.0, 10, 10 }, direction = new[] { 0.0, 1, 0 }, domain = "DomainPiping", radius = 0.1, connectedTo = new[] { new[] { 202, 0 } } },
            };
            var nextEnds = new[]
            {
                new { id = 0, origin = new[] { 10.0, 10, 10 }, direction = new[] { 0.0, -1, 0 }, domain = "DomainPiping", radius = 0.1 },
                new { id = 1, origin = new[] { 10.0, 15, 10 }, direction = new[] { 0.0, 1, 0 }, domain = "DomainPiping", radius = 0.1 },
            };
            TestModel model = new ModelBuilder()
                .Add(10, "Level", "OST_Levels", "Level 1")
                .Add(3, "View3D", "OST_Views", "3D", new { active = true })
                .Add(200, "FabricationPart", "OST_FabricationPipework", "Main", new { curve = new[] { new[] { 0.0, 0, 10 }, new[] { 20.0, 0, 10 } }, level = 10, connectors = mainEnds })
                .Add(201, "FabricationPart", "OST_FabricationPipework", "Branch", new { curve = new[] { new[] { 10.0, 0.5, 10 }, new[] { 10.0, 10, 10 } }, level = 10, connectors = branchEnds })
                .Add(202, "FabricationPart", "OST_FabricationPipework", "Next", new { curve = new[] { new[] { 10.0, 10, 10 }, new[] { 10.0, 15, 10 } }, level = 10, connectors = nextEnds })
                .Open();
            int before = new FilteredElementCollector(model.Document).GetElementCount();
            model.PickMany(200, 201);
            Core.Revit.GlobalUserSettingsDataBase settings = Core.Revit.Framework.ApplicationBase.UserSettingsDataCore;
            double tolerance = settings.LastUsedReconnectTolerance;
            settings.LastUsedReconnectTolerance = 1;
            try
            {
                using (Dialogs dialogs = Dialogs.Answer<Form>(f => f.Close()))
                {
                    Assert.Equal(Result.Succeeded, Commands.Run(new ConnectorJoinCommand(), model));
                    Assert.Single(dialogs.Answered);
                }
            }
            finally
            {
                settings.LastUsedReconnectTolerance = tolerance;
            }

            Connector branchEnd = ((FabricationPart)model[201]).ConnectorManager.Lookup(0);
            Assert.True(branchEnd.Origin.IsAlmostEqualTo(new XYZ(10, 0, 10)));
            Assert.True(branchEnd.IsConnectedTo(((FabricationPart)model[200]).ConnectorManager.Lookup(0)));
            Assert.Equal(200, branchEnd.GetConnectedElement().Id.IntegerValue);
            Assert.True(((FabricationPart)model[201]).ConnectorManager.Lookup(1).Origin.IsAlmostEqualTo(new XYZ(10, 15, 10)));
            Assert.Equal(before - 1, new FilteredElementCollector(model.Document).GetElementCount());
        }

        /// <summary>Plain pipes have no fabrication connector to fill from: the join ends with its summary and places nothing.</summary>
        [Fact]
        public void ConnectorJoin_PickedPlainPipes_ReportsAndPlacesNothing()
        {
            Started.Ensure();
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10.5, 20).Open();
            int before = new FilteredElementCollector(model.Document).GetElementCount();
            model.PickMany(100, 101);

            using (Dialogs dialogs = Dialogs.Answer<Form>(f => f.Close()))
            {
                Assert.Equal(Result.Succeeded, Commands.Run(new ConnectorJoinCommand(), model));
                Assert.Single(dialogs.Answered);
            }

            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
            Assert.False(End(model, 100, 1).IsConnected);
        }

        /// <summary>
        /// The join's partner for an open end is the nearest open end of another straight whose axis
        /// lies in line with it, within the reconnect tolerance, wherever in the model the two lie.
        /// </summary>
        [Fact]
        public void ConnectorJoin_PartnerOfAnOpenEnd_IsTheFacingEndOfTheNextStraight()
        {
            Started.Ensure();
            object Straight(double x0, double x1) => new
            {
                curve = new[] { new[] { x0, 0, 1 }, new[] { x1, 0, 1 } },
                connectors = new[]
                {
                    new { id = 0, origin = new[] { x0, 0, 1 }, direction = new[] { -1.0, 0, 0 }, domain = "DomainPiping", radius = 0.1 },
                    new { id = 1, origin = new[] { x1, 0, 1 }, direction = new[] { 1.0, 0, 0 }, domain = "DomainPiping", radius = 0.1 },
                },
            };
            TestModel model = ModelBuilder.Plan()
                .Add(200, "FabricationPart", "OST_FabricationPipework", "Left", Straight(-10, -1))
                .Add(201, "FabricationPart", "OST_FabricationPipework", "Right", Straight(1, 10)).Open();
            Connector PartEnd(int id, int connector) => ((FabricationPart)model[id]).ConnectorManager.Lookup(connector);
            Connector[] ends = { PartEnd(200, 0), PartEnd(200, 1), PartEnd(201, 0), PartEnd(201, 1) };
            MethodInfo findNearest = typeof(ConnectorJoinCommand).GetMethod("FindNearestConnector", BindingFlags.NonPublic | BindingFlags.Static);
            Core.Revit.GlobalUserSettingsDataBase settings = Core.Revit.Framework.ApplicationBase.UserSettingsDataCore;
            double tolerance = settings.LastUsedReconnectTolerance;
            settings.LastUsedReconnectTolerance = 5;
            try
            {
                Assert.Same(PartEnd(201, 0), findNearest.Invoke(null, new object[] { ends, PartEnd(200, 1) }));
                Assert.Null(findNearest.Invoke(null, new object[] { ends, PartEnd(200, 0) }));
            }
            finally
            {
                settings.LastUsedReconnectTolerance = tolerance;
            }
        }
    }
}
