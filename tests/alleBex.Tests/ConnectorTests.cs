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
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Pipe(102, 30, 40).Open();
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
    }
}
