using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// The sleeves of one owner name still to be batched, and the box-out rule that they use.
        /// </summary>
        private struct BoxOutSleeveGroup
        {
            public BoxOutPlacementDefinition BoxOutDefinition;
            public List<SleevePlacement> SleeveList;
        }

        /// <summary>
        /// The sleeves gathered into the current box-out batch.
        /// </summary>
        private struct SleeveListBox
        {
            public List<SleevePlacement> Sleeves;
        }

        /// <summary>
        /// The sleeve being tried against the current batch.
        /// </summary>
        private struct SleeveItemBox
        {
            public SleevePlacement Sleeve;
        }

        /// <summary>
        /// Takes the connector that sits at the location.
        /// </summary>
        private sealed class ConnectorFilter
        {
            public XYZ Location;

            internal bool MatchesConnector(Connector connector)
            {
                return connector.Origin.IsAlmostEqualTo(Location);
            }
        }

        /// <summary>
        /// Scales the outline's corner offsets by the sleeve's size.
        /// </summary>
        private sealed class OffsetPointHolder
        {
            public double Scale;

            internal XYZ ApplyScale(XYZ point)
            {
                return point.Multiply(Scale);
            }
        }

        /// <summary>
        /// How far a face's plane is moved along the face's normal.
        /// </summary>
        private struct OffsetHolder
        {
            public double Offset;
        }
    }
}
