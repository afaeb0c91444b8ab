/*
 * Wraps a Revit element as one run of a schedule bank and keeps the two connectors found for it in
 * the current view, along with the joiner and flag it was created with. The constructor sets those
 * values once. The corner connector and the intersection tests stay null until the internal
 * setters or the helper calls in ResolveIntersections and SetCornerFromPoint supply them.
 * ResolveIntersections pairs this run's ends against the nodes the joiner returns for its bank.
 * The line properties derive geometry from the connectors, and IntersectWith compares that
 * geometry between two runs.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal class ScheduleItem
    {
        private readonly FabricationJoiner mapper;

        private readonly Element element;

        private readonly Flag bank;

        private readonly Connector connector1;

        private readonly Connector connector2;

        /// <summary>
        /// Null after construction, since no constructor path assigns it, until the internal setter
        /// or other assembly code sets it.
        /// </summary>
        private Connector cornerConnector;

        /// <summary>
        /// Null after construction, like cornerConnector, until it is assigned through the internal
        /// setter.
        /// </summary>
        private ConnectorPair[] intersectionTests;

        public ScheduleItem(
            FabricationJoiner mapper,
            Element element,
            Flag bank)
        {
            this.mapper = mapper;
            this.element = element;
            this.bank = bank;

            // The lookup runs once, against ViewHolder.CurrentView at construction time, so a
            // later change of view does not refresh connector1 and connector2.
            bool m = RevitExtensions.TryGetConnectorPair(
                element,
                out Connector b,
                out Connector e,
                ViewHolder.CurrentView);

            connector1 = b;
            connector2 = e;
        }

        internal FabricationJoiner Mapper
        {
            get { return mapper; }
        }

        public Element Element
        {
            get { return element; }
        }

        public Flag Bank
        {
            get { return bank; }
        }

        public Connector Connector1
        {
            get { return connector1; }
        }

        public Connector Connector2
        {
            get { return connector2; }
        }

        public Connector CornerConnector
        {
            get { return cornerConnector; }
            internal set { cornerConnector = value; }
        }

        public Connector NearConnector
        {
            get
            {
                // Returns InstanceHolder11116's result unless it equals InstanceEmptyHolder03's
                // result, in which case SingletonHolder0116's result is returned instead.
                if (InstanceEmptyHolder03.Invoke(this) != InstanceHolder11116.Invoke(this))
                    return InstanceHolder11116.Invoke(this);

                return SingletonHolder0116.Invoke(this);
            }
        }

        public ConnectorPair[] IntersectionTests
        {
            get { return intersectionTests; }
            internal set { intersectionTests = value; }
        }

        public Line ConnectionLine
        {
            get
            {
                // Recomputed on every read: the line goes from the point derived from
                // NearConnector to the point derived from InstanceEmptyHolder03's result, both
                // through InstanceHolder0425.
                return LineFactory.Invoke(
                    InstanceHolder0425.Apply(NearConnector),
                    InstanceHolder0425.Apply(
                        InstanceEmptyHolder03.Invoke(this)));
            }
        }

        public Line NormalizedLine
        {
            // IntersectWith compares this line, not ConnectionLine, on both runs.
            get { return RevitExtensions.GetForwardOrientedLine(ConnectionLine); }
        }

        public void ResolveIntersections()
        {
            // Nodes come from the joiner for this item's bank, and candidate pairs from every
            // match accumulate in b until after the loop.
            ScheduleItem[] @as = MapperAccessor.Invoke(this)
                .GetBankNodes(BankAccessor.Invoke(this));

            List<ConnectorPair> b = StaticHolder0403.Invoke();

            // Every node of the other bank is tested against this run in turn.
            for (int i = ConstantTable.ReadInt32(15624); i < OpaqueItemArrayLength.GetLength(@as); i += ConstantTable.ReadInt32(15648))
            {
                ScheduleItem m = @as[i];
                ConnectorPair[] o = RowEntryArrayFactory.CreateArray(ConstantTable.ReadInt32(15628));
                // The four slots cover each order of this run's two ends against each order of the
                // other node's two ends.
                o[ConstantTable.ReadInt32(15632)] = ConnectorPair.Create(
                    new ConnectorPair2(this, InstanceHolder11116.Invoke(this),
                        SingletonHolder0116.Invoke(this)),
                    new ConnectorPair2(m, InstanceHolder11116.Apply(m),
                        SingletonHolder0116.Apply(m)));

                o[ConstantTable.ReadInt32(15636)] = ConnectorPair.Create(
                    new ConnectorPair2(this, InstanceHolder11116.Invoke(this),
                        SingletonHolder0116.Invoke(this)),
                    new ConnectorPair2(m, SingletonHolder0116.Apply(m),
                        InstanceHolder11116.Apply(m)));

                o[ConstantTable.ReadInt32(15640)] = ConnectorPair.Create(
                    new ConnectorPair2(this, SingletonHolder0116.Invoke(this),
                        InstanceHolder11116.Invoke(this)),
                    new ConnectorPair2(m, InstanceHolder11116.Apply(m),
                        SingletonHolder0116.Apply(m)));

                o[ConstantTable.ReadInt32(15644)] = ConnectorPair.Create(
                    new ConnectorPair2(this, SingletonHolder0116.Invoke(this),
                        InstanceHolder11116.Invoke(this)),
                    new ConnectorPair2(m, SingletonHolder0116.Apply(m),
                        InstanceHolder11116.Apply(m)));

                // ConnectorPair.Create can leave entries null, and these are dropped; a node with
                // no surviving pair adds nothing to b and skips the call below.
                ConnectorPair[] u =
                    CollectionHelper.WhereNotNull<ConnectorPair>(o).ToArray();

                if (u.Any())
                {
                    Holder0426.Apply(b, u);
                    // Only the surviving pair with the smallest Distance feeds SentinelHolder01.
                    // That call happens once for each node that has a match, in loop order.
                    SentinelHolder01.Invoke(this,
                        Holder1024.Apply(ContextHolder020
                            .Apply(u.OrderBy(pair => pair.Distance).First())));
                }
            }

            // All pairs gathered across the loop are handed over together, once.
            KeyMapper.Invoke(this, InstanceHolder052.Apply(b));
        }

        public IntersectionResult IntersectWith(ScheduleItem other)
        {
            // Only the second element of the tuple returned by Intersect is kept.
            return RevitExtensions
                .Intersect(NormalizedLine, other.NormalizedLine)
                .Item2;
        }

        public void SetCornerFromPoint(XYZ point)
        {
            Line b = LineFactory.Invoke(
                InstanceHolder0425.Apply(SingletonHolder0116.Invoke(this)),
                InstanceHolder0425.Apply(InstanceHolder11116.Invoke(this)));

            // The point is tested against the line's derived value, then against Holder222 of that
            // value, each with its own tolerance from ConstantTable. The first test that matches
            // decides which connector goes to SentinelHolder01.
            if (RevitExtensions.IsParallelTo(OakHolder.Apply(b), point, ConstantTable.ReadDouble(15652)))
            {
                SentinelHolder01.Invoke(this, InstanceHolder11116.Invoke(this));
            }
            else if (RevitExtensions.IsParallelTo(Holder222.Invoke(OakHolder.Apply(b)), point, ConstantTable.ReadDouble(15660)))
            {
                SentinelHolder01.Invoke(this, SingletonHolder0116.Invoke(this));
            }
            else
            {
                // A point that matches neither test ends the command with a CommandException.
                throw new CommandException(Holder22.Invoke());
            }
        }
    }
}
