using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Xunit;

namespace alleBex.Tests
{
    public class ConnectorTests
    {
        private static Connector End(TestModel model, int id, int connector) => ((MEPCurve)model[id]).ConnectorManager.Lookup(connector);

        [Fact]
        public void ConnectedElements_PickedPipe_IsConnectedToTheAdjacentOpenEnd()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Pipe(102, 30, 40).Open();
            model.Pick(100);

            Assert.Equal(Result.Succeeded, Commands.Run(new ConnectedElementsCommand(), model));

            Assert.True(End(model, 100, 1).IsConnectedTo(End(model, 101, 0)));
            Assert.False(End(model, 101, 1).IsConnected);
        }

        [Fact]
        public void ConnectedElements_PickAbandoned_IsCancelled()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20).Open();

            Assert.Equal(Result.Cancelled, Commands.Run(new ConnectedElementsCommand(), model));
            Assert.False(End(model, 100, 1).IsConnected);
        }

        /// <summary>The flow, join and trim commands start with a pick; abandoning it leaves the runs as they were.</summary>
        [Fact]
        public void RunCommands_PickAbandoned_LeaveTheRunsUnchanged()
        {
            TestModel model = ModelBuilder.Plan().Pipe(100, 0, 10).Pipe(101, 10, 20, connectedTo: 100).Open();

            Assert.Equal(Result.Cancelled, Commands.Run(new FlowSequenceCommand(), model));
            Assert.Equal(Result.Failed, Commands.Run(new ConnectorJoinCommand(), model));
            Commands.Run(new TrimConnectorsCommand(), model);

            Assert.True(End(model, 100, 1).IsConnectedTo(End(model, 101, 0)));
            Assert.False(model.Document.IsModified);
        }
    }
}
