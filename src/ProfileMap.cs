using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The joiner of the trim command, under the names that the command's steps use: the end
    /// connectors of each run are found, asked for when missing, paired and then joined.
    /// </summary>
    internal class ProfileMap : FabricationJoiner
    {
        public ProfileMap(TrimConnectorsCommand command, Document document, Element[] firstElements, Element[] secondElements)
            : base(command, document, firstElements, secondElements)
        {
        }

        internal IEnumerable<Connector> FirstConnectors => BankAConnectors;

        internal IEnumerable<Connector> SecondConnectors => BankBConnectors;

        public XYZ FirstDirection
        {
            get => BankADirectionVector;
            set => BankADirectionVector = value;
        }

        public XYZ SecondDirection
        {
            get => BankBDirectionVector;
            set => BankBDirectionVector = value;
        }

        /// <summary>
        /// False when the end of the first run could not be found and must be picked.
        /// </summary>
        internal bool HasFirstConnector => FirstDirection != null;

        internal bool HasSecondConnector => SecondDirection != null;

        /// <summary>
        /// Finds the end connectors of both runs.
        /// </summary>
        internal void Initialize()
        {
            AlignToConnectors();
        }

        /// <summary>
        /// Pairs the connectors of the two runs along the end directions; runs again after a
        /// failed join.
        /// </summary>
        internal void Revert()
        {
            ApplyConnectionOffsets();
        }

        /// <summary>
        /// Joins the pairs.
        /// </summary>
        internal void Complete()
        {
            ConnectPairsInTransaction();
        }
    }
}
