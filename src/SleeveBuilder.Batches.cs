using System.Collections.Generic;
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
        /// How far a face's plane is moved along the face's normal.
        /// </summary>
        private struct OffsetHolder
        {
            public double Offset;
        }
    }
}
