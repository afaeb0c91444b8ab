using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An open end of a picked run: a connector of the run and the connector outside the run that
    /// it is joined to.
    /// </summary>
    internal class ElementRecord
    {
        public ElementRecord(Connector connector, Connector connected)
        {
            Connector = connector;
            Connected = connected;
        }

        public Connector Connector { get; }

        public Connector Connected { get; }

        /// <summary>
        /// The element outside the run.
        /// </summary>
        public Element Owner => Connected.Owner;

        public XYZ Origin => Connector.Origin;

        /// <summary>
        /// The way into the run at this end, against the connector's outward direction.
        /// </summary>
        public XYZ GetDirection()
        {
            return Connector.CoordinateSystem.BasisZ.Negate();
        }

        /// <summary>
        /// Parts the run from the element outside it at this end.
        /// </summary>
        public void Apply()
        {
            Connector.DisconnectFrom(Connected);
        }
    }
}
