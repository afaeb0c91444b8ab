using System;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The rules that the connecting jobs rest on, where a number of the hidden table decides them.</summary>
    public class KeysTests
    {
        /// <summary>A rectangular end connector of family instance <paramref name="id"/>, pointing along <paramref name="degrees"/> in plan.</summary>
        private static ModelBuilder Rectangular(ModelBuilder builder, int id, double degrees, double width, double height)
        {
            double angle = degrees * Math.PI / 180;
            var connectors = new[] { new { id = 0, origin = new[] { 0.0, 0, 10 }, direction = new[] { Math.Cos(angle), Math.Sin(angle), 0 }, domain = "DomainHvac", shape = "Rectangular", width, height } };
            return builder.Add(id, "FamilyInstance", "OST_DuctFitting", null, new { point = new[] { 0.0, 0, 10 }, level = 10, connectors });
        }

        private static Connector Only(TestModel model, int id) => RevitExtensions.GetConnectors(model[id]).Single();

        /// <summary>
        /// The size rules of the fabrication join, on a run laid at 30 degrees: a 1 x 0.5 connector fits a 0.5 x 1
        /// one turned a quarter turn (IsCompatibleWith), and a connector facing it up to a hair takes its width and
        /// height as they are (CanJoinConnectors).
        /// </summary>
        [Fact]
        public void FabricationJoin_RectangularConnectors_CompareAndCopyTheirSizesByTheirTurn()
        {
            ModelBuilder builder = ModelBuilder.Plan();
            Rectangular(builder, 201, 30, 1, 0.5);
            Rectangular(builder, 202, 120, 0.5, 1);
            Rectangular(builder, 203, 210.001, 0.2, 0.2);
            TestModel model = builder.Open();

            Assert.True(RevitExtensions.IsCompatibleWith(Only(model, 201), Only(model, 202)));

            Assert.True(FabricationJoiner.CanJoinConnectors(Only(model, 201), Only(model, 203)));
            Assert.Equal(new[] { 1, 0.5 }, new[] { Only(model, 203).Width, Only(model, 203).Height });
        }
    }
}
