using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A run of a bank seen from one of its ends: the connector at the end that faces the other
    /// run, and the connector at its far end.
    /// </summary>
    internal sealed class ConnectorPair2
    {
        public ConnectorPair2(ScheduleItem owner, Connector connector1, Connector connector2)
        {
            Owner = owner;
            Connector1 = connector1;
            Connector2 = connector2;
        }

        public ScheduleItem Owner { get; }

        /// <summary>
        /// The end that faces the other run.
        /// </summary>
        public Connector Connector1 { get; }

        public Connector Connector2 { get; }

        public ElementId ElementId => Owner.Element.Id;

        /// <summary>
        /// The run from its far end to the end that faces the other run.
        /// </summary>
        public Line Line => Line.CreateBound(Connector2.Origin, Connector1.Origin);

        public XYZ Direction => Connector1.Origin.Subtract(Connector2.Origin).Normalize();
    }

    /// <summary>
    /// Two runs whose facing ends meet when the runs are drawn on: the meeting point and how far
    /// apart the ends are.
    /// </summary>
    internal sealed class ConnectorPair
    {
        private const double Tolerance = 1e-6;

        private ConnectorPair(ConnectorPair2 first, ConnectorPair2 second, XYZ intersectionPoint, bool isCollinear)
        {
            First = first;
            Second = second;
            IntersectionPoint = intersectionPoint;
            IsCollinear = isCollinear;
        }

        public ConnectorPair2 First { get; }

        public ConnectorPair2 Second { get; }

        /// <summary>
        /// Where the two runs meet; for runs on one line, halfway between their facing ends.
        /// </summary>
        public XYZ IntersectionPoint { get; }

        public bool IsCollinear { get; }

        /// <summary>
        /// The distance between the two facing ends.
        /// </summary>
        public double GapLength => First.Connector1.Origin.DistanceTo(Second.Connector1.Origin);

        /// <summary>
        /// How far both runs must grow to reach the meeting point.
        /// </summary>
        public double Distance => First.Connector1.Origin.DistanceTo(IntersectionPoint) + Second.Connector1.Origin.DistanceTo(IntersectionPoint);

        /// <summary>
        /// The pair of the two runs, or null when their lines do not meet or the meeting point lies
        /// behind an end, which then does not face the other run.
        /// </summary>
        public static ConnectorPair Create(ConnectorPair2 first, ConnectorPair2 second)
        {
            XYZ p1 = first.Connector1.Origin;
            XYZ p2 = second.Connector1.Origin;
            XYZ d1 = first.Direction;
            XYZ d2 = second.Direction;
            XYZ offset = p2.Subtract(p1);
            XYZ normal = d1.CrossProduct(d2);
            double normalLength = normal.GetLength();

            XYZ point;
            bool collinear = false;
            if (normalLength < Tolerance)
            {
                // Parallel runs meet only when they lie on one line and their ends face each other.
                if (offset.CrossProduct(d1).GetLength() > Tolerance || offset.DotProduct(d1) < -Tolerance || offset.DotProduct(d2) > Tolerance)
                {
                    return null;
                }
                point = p1.Add(offset.Multiply(0.5));
                collinear = true;
            }
            else
            {
                // The closest points of the two lines must coincide.
                double t1 = offset.CrossProduct(d2).DotProduct(normal) / (normalLength * normalLength);
                double t2 = offset.CrossProduct(d1).DotProduct(normal) / (normalLength * normalLength);
                XYZ q1 = p1.Add(d1.Multiply(t1));
                XYZ q2 = p2.Add(d2.Multiply(t2));
                if (q1.DistanceTo(q2) > Tolerance || t1 < -Tolerance || t2 < -Tolerance)
                {
                    return null;
                }
                point = q1;
            }
            return new ConnectorPair(first, second, point, collinear);
        }
    }
}
