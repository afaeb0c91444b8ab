using System.IO;
using System.Linq;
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

        /// <summary>The join and trim commands start with a pick; abandoning it leaves the runs as they were.</summary>
        [Fact]
        public void RunCommands_PickAbandoned_LeaveTheRunsUnchanged()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Open();

            int before = new FilteredElementCollector(model.Document).GetElementCount();

            Assert.Equal(Result.Failed, Commands.Run(new ConnectorJoinCommand(), model));
            Commands.Run(new TrimConnectorsCommand(), model);

            Assert.True(End(model, 100, 1).IsConnectedTo(End(model, 101, 0)));
            Assert.Equal(before, new FilteredElementCollector(model.Document).GetElementCount());
        }
    }
}
