/*
 * RunPathFinder walks a position along a Revit Line across an array of RunPlacement items. It
 * sorts runs between two sets that live as long as the finder, current and completed. Advance is
 * the stepping entry point. It moves the position forward, then tries TryFindNextRun and
 * TryFindOverlappingRun, and falls back to TryFindConnectorRun. It uses GetRunsInRange to gather
 * further runs, and ends with StepBack. CandidateRuns reads the same sets to pair each run's start
 * with the element found at the position. Callers can change the offset and flags between calls
 * through the public setters and MoveBy.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex;
internal class RunPathFinder
{
    private readonly ConnectivityAnalyzer traversal;

    private readonly Line line;

    /// <summary>
    /// The array reference is readonly, but the Runs property hands it out, so its elements can be
    /// changed outside the finder.
    /// </summary>
    private readonly RunPlacement[] runs;

    private double currentOffset;

    /// <summary>
    /// Created once in the constructor and never replaced. Current and Completed expose these same
    /// instances, so outside changes are seen by every later query here.
    /// </summary>
    private readonly HashSet<RunPlacement> current;

    private readonly HashSet<RunPlacement> completed;

    private bool first;

    private double farthestPoint;

    private bool avoidedConnector;

    public (LineElements Start, InsulationSegment EndPoint)[] CandidateRuns
    {
        get
        {
            if (FlagProxy.Invoke(this))
            {
                // Each run is projected to its start and to the first route that covers the
                // position. A run with no covering route gets a null EndPoint instead of an
                // exception.
                return SentinelHolder087.Invoke(this).Select(run =>
                {
                    LineElements start = Holder1159.Call(run);
                    ConnectorRoute route = AmberMeadow.Call(run).FirstOrDefault(candidate => candidate.CoversPosition(InstanceHolder0202.Invoke(this)));
                    return (Start: start, EndPoint: route == null ? null : SingletonHolder1219.Invoke(route));
                }).Where(static ((LineElements Start, InsulationSegment EndPoint) candidate) => IdentityComparer.AreEqual(candidate.EndPoint, HolderOfEc8a808.Value)).ToArray();
            }
            // When the set read first is empty, the other set is used instead, so candidates still
            // come from somewhere.
            return ((CountProxy.Call(SentinelHolder087.Invoke(this)) == 0) ? StateHolder94.Invoke(this) : SentinelHolder087.Invoke(this)).Select(run => (Start: Holder1159.Call(run), EndPoint: run.FindElementAt(InstanceHolder0202.Invoke(this)))).Where(static ((LineElements Start, InsulationSegment EndPoint) candidate) => IdentityComparer.AreEqual(candidate.EndPoint, HolderOfEc8a808.Value)).ToArray();
        }
    }

    public bool AvoidedConnector
    {
        get
        {
            return avoidedConnector;
        }
        set
        {
            avoidedConnector = value;
        }
    }

    public double CurrentOffset
    {
        get
        {
            return currentOffset;
        }
        set
        {
            currentOffset = value;
        }
    }

    internal HashSet<RunPlacement> Completed
    {
        get
        {
            return completed;
        }
    }

    internal HashSet<RunPlacement> Current
    {
        get
        {
            return current;
        }
    }

    internal bool First
    {
        get
        {
            return first;
        }
        set
        {
            first = value;
        }
    }

    internal double FarthestPoint
    {
        get
        {
            return farthestPoint;
        }
        set
        {
            farthestPoint = value;
        }
    }

    internal Line Line
    {
        get
        {
            return line;
        }
    }

    internal RunPlacement[] Runs
    {
        get
        {
            return runs;
        }
    }

    internal ConnectivityAnalyzer Traversal
    {
        get
        {
            return traversal;
        }
    }

    public RunPathFinder(ConnectivityAnalyzer traversal, Line line, RunPlacement[] runs)
    {
        this.traversal = traversal;
        // A value is stored before the line is assigned and then overwritten on the next call
        // through the line. The sets are only created after both calls.
        ReturnDesk.Invoke(this, ConstantTable.GetDouble(26876));
        this.line = line;
        ReturnDesk.Invoke(this, InstanceHolder0993.Call(LineProxy.Invoke(this)));
        this.runs = runs;
        current = [];
        completed = [];
        SingletonHolder0812.Invoke(this, ConstantTable.GetInt(26884) != 0);
    }

    public bool Advance()
    {
        // The same call is repeated inside the StepBack loop, so it is applied again on every
        // backward step.
        HedgeHolder.Invoke(this, ConstantTable.GetInt(26764) != 0);
        // In both branches the line predicate ends Advance early. Only the first branch stores an
        // intersection-based value and updates the flag before returning.
        if (ContextHolder015.Invoke(this))
        {
            if (SingletonHolder755.Call(LineProxy.Invoke(this)))
            {
                var intersection = InstanceHolder0223.Call(SourceProxy.Invoke(this), StaticHolder0453.Call(LineProxy.Invoke(this)));
                ReturnDesk.Invoke(this, Holder712.Call(intersection));
                SingletonHolder0812.Invoke(this, ConstantTable.GetInt(26768) != 0);
                return ConstantTable.GetInt(26772) != 0;
            }
        }
        else if (SingletonHolder755.Call(LineProxy.Invoke(this)))
        {
            return ConstantTable.GetInt(26776) != 0;
        }
        // This step runs on every call that gets past the early returns, before any run is
        // searched for.
        ReturnDesk.Invoke(this, InstanceHolder0202.Invoke(this) + InstanceHolder1182.Call(LineProxy.Invoke(this)));
        bool result = ConstantTable.GetInt(26780) != 0;
        // Because || short-circuits, TryFindOverlappingRun runs only when TryFindNextRun finds
        // nothing. Both write the same target variable.
        if (TryFindNextRun(out var target) || TryFindOverlappingRun(out target))
        {
            // Runs whose value nearly equals the target's, compared with IsAlmostEqualTo and a
            // null tolerance argument, are handled together, so ties at one position move as a
            // group.
            foreach (RunPlacement item in InstanceHolder1143.Invoke(this).Where((RunPlacement run) => NumericExtensions.IsAlmostEqualTo(InstanceHolder223.Call(target), InstanceHolder223.Call(run), null)))
            {
                ObjectHolder095.Call(SentinelHolder087.Invoke(this), item);
                XRayView.Call(StateHolder94.Invoke(this), item);
            }
            XRayView.Call(StateHolder94.Invoke(this), target);
            if (SharedHolder1142.Invoke(SingletonHolder118.Call(LineProxy.Invoke(this)), (OptionFlags)ConstantTable.GetInt(26784)))
            {
                ReturnDesk.Invoke(this, InstanceHolder223.Call(target));
                result = ConstantTable.GetInt(26788) != 0;
                // ToArray fixes the matched runs before the sets change. A lazy query would re-run
                // its set filters against the updated sets while AddRange and ForEach modify them.
                RunPlacement[] inRange = GetRunsInRange(InstanceHolder0202.Invoke(this) + InstanceHolder1182.Call(LineProxy.Invoke(this)), ConstantTable.GetInt(26792) != 0, ConstantTable.GetInt(26796) != 0, ConstantTable.GetInt(26800) != 0).ToArray();
                CollectionHelper.AddRange(StateHolder94.Invoke(this), inRange);
                QueryHelpers.ForEach(inRange, (RunPlacement run) =>
                {
                    ObjectHolder095.Call(SentinelHolder087.Invoke(this), run);
                    XRayView.Call(StateHolder94.Invoke(this), run);
                });
            }
        }
        // Because && short-circuits, the connector search runs only when no run was taken above,
        // and the option check runs only when a connector run was found.
        if (!result && TryFindConnectorRun(out target) && SharedHolder1142.Invoke(SingletonHolder118.Call(LineProxy.Invoke(this)), (OptionFlags)ConstantTable.GetInt(26804)))
        {
            ReturnDesk.Invoke(this, SelfHolder09.Call(target));
            SingletonHolder142.Invoke(this, InstanceHolder0202.Invoke(this));
            RunPlacement[] inRange = GetRunsInRange(Marker084.Call(target) + InstanceHolder1182.Call(LineProxy.Invoke(this)), ConstantTable.GetInt(26808) != 0, ConstantTable.GetInt(26812) != 0, ConstantTable.GetInt(26816) != 0).ToArray();
            // The Any guard is needed because Max throws on an empty sequence.
            if (inRange.Any())
            {
                ReturnDesk.Invoke(this, inRange.Max((RunPlacement run) => SelfHolder09.Call(run)));
                CollectionHelper.AddRange(SentinelHolder087.Invoke(this), inRange);
            }
        }
        // StepBack runs on every path that reaches here, including after a connector jump.
        StepBack();
        SingletonHolder0812.Invoke(this, ConstantTable.GetInt(26820) != 0);
        SingletonHolder142.Invoke(this, InstanceHolder0202.Invoke(this));
        // The set count is compared with the record count of the runs, the outcome is compared
        // with a table constant, and that is ORed with result.
        return ((CountProxy.Call(StateHolder94.Invoke(this)) == (int)ItemRecordArrayLength.GetItemRecordCount(InstanceHolder1143.Invoke(this))) ? 1 : 0) == ConstantTable.GetInt(26824) | result;
    }

    /// <summary>
    /// Moves the position along the line by the given distance.
    /// </summary>
    public void MoveBy(double distance)
    {
        // Only the offset changes. The sets and flags are left untouched, so moving the position
        // does not reset progress.
        CurrentOffset += distance;
    }

    private bool TryFindConnectorRun(out RunPlacement target)
    {
        // When the first test holds, or one set has items, flag comes straight from the table.
        // Otherwise it depends on whether the other set is empty.
        var flag = (!ContextHolder015.Invoke(this) || SentinelHolder087.Invoke(this).Any()) ? ConstantTable.GetInt(26832) : ((((StateHolder94.Invoke(this).Any() ? 1 : 0) == ConstantTable.GetInt(26828)) ? 1 : 0));
        bool skipNearby = flag != 0;
        target = InstanceHolder1143.Invoke(this).OrderBy(static (RunPlacement run) => SelfHolder09.Call(run)).Where(delegate (RunPlacement run)
        {
            // With skipNearby set, a run is judged by its value minus StandardClearance against
            // the position. For example, a run at 8 with clearance 2 is tested as 6. Without it,
            // IsWithinPlacement decides.
            return skipNearby ? ((!(SelfHolder09.Call(run) - ConnectivityAnalyzer.StandardClearance <= InstanceHolder0202.Invoke(this)) ? 1 : 0) == ConstantTable.GetInt(75796)) : run.IsWithinPlacement(InstanceHolder0202.Invoke(this));
        }).Where((RunPlacement run) => XRayView.Call(SentinelHolder087.Invoke(this), run)).Where((RunPlacement run) => (Holder120.Call(StateHolder94.Invoke(this), run) ? 1 : 0) == ConstantTable.GetInt(75800)).FirstOrDefault();
        // FirstOrDefault leaves target null when no run passes. The boolean comes from comparing
        // target with the default table definition, not from a null check.
        return ValueEqualityChecker.AreEqual(target, TableDefinitionHolder.DefaultTableDefinition);
    }

    private bool TryFindOverlappingRun(out RunPlacement target)
    {
        HashSet<RunPlacement> source = SentinelHolder087.Invoke(this);
        // Candidates are ordered by value, filtered by placement and by IsNearEnd1 at the
        // position, then by both sets. The first survivor wins.
        target = source.OrderBy(static (RunPlacement run) => InstanceHolder223.Call(run)).Where((RunPlacement run) => (run.IsWithinPlacement(InstanceHolder0202.Invoke(this)) ? 1 : 0) == ConstantTable.GetInt(26848)).Where((RunPlacement run) => run.IsNearEnd1(InstanceHolder0202.Invoke(this))).Where((RunPlacement run) => ObjectHolder095.Call(SentinelHolder087.Invoke(this), run)).Where((RunPlacement run) => (Holder120.Call(StateHolder94.Invoke(this), run) ? 1 : 0) == ConstantTable.GetInt(26852)).FirstOrDefault();
        return ValueEqualityChecker.AreEqual(target, TableDefinitionHolder.DefaultTableDefinition);
    }

    private bool TryFindNextRun(out RunPlacement target)
    {
        // This has the same shape as TryFindOverlappingRun but without the IsNearEnd1 test, so it
        // can match runs that test would reject.
        target = SentinelHolder087.Invoke(this).OrderBy(static (RunPlacement run) => InstanceHolder223.Call(run)).Where((RunPlacement run) => (run.IsWithinPlacement(InstanceHolder0202.Invoke(this)) ? 1 : 0) == ConstantTable.GetInt(26856)).Where((RunPlacement run) => ObjectHolder095.Call(SentinelHolder087.Invoke(this), run)).Where((RunPlacement run) => (Holder120.Call(StateHolder94.Invoke(this), run) ? 1 : 0) == ConstantTable.GetInt(26860)).FirstOrDefault();
        return ValueEqualityChecker.AreEqual(target, TableDefinitionHolder.DefaultTableDefinition);
    }

    /// <summary>
    /// All three flags default to true. Advance passes each one explicitly from the table.
    /// </summary>
    private IEnumerable<RunPlacement> GetRunsInRange(double tolerance, bool includeStart = true, bool checkOverlap = true, bool allowFallback = true)
    {
        // includeStart picks which run value is compared with tolerance plus a table constant. For
        // example, a tolerance of 10 tests each run's chosen value against 10 plus that constant.
        return InstanceHolder1143.Invoke(this).Where((RunPlacement run) => (Holder120.Call(StateHolder94.Invoke(this), run) ? 1 : 0) == ConstantTable.GetInt(75804)).Where((RunPlacement run) => (!((includeStart ? SelfHolder09.Call(run) : InstanceHolder223.Call(run)) <= tolerance + ConstantTable.GetDouble(75808)) ? 1 : 0) == ConstantTable.GetInt(75816)).Where(delegate (RunPlacement run)
        {
            // When overlap checking is off, or the run is not in the set, allowFallback decides
            // between a membership test and a fixed table value.
            if (!checkOverlap || !Holder120.Call(SentinelHolder087.Invoke(this), run))
            {
                if (allowFallback)
                {
                    return (Holder120.Call(SentinelHolder087.Invoke(this), run) ? 1 : 0) == ConstantTable.GetInt(75820);
                }
                return ConstantTable.GetInt(75824) != 0;
            }
            return ConstantTable.GetInt(75828) != 0;
        });
    }

    private void StepBack()
    {
        // The loop ends only when no run both contains the position and satisfies the distance
        // test. Each pass must therefore change the position for the loop to stop.
        while (InstanceHolder1143.Invoke(this).Any(delegate (RunPlacement run)
        {
            if (run.ContainsPosition(InstanceHolder0202.Invoke(this)))
            {
                return InstanceHolder0202.Invoke(this) - ConstantTable.GetDouble(26864) > SingletonHolder213.Invoke(this);
            }
            return ConstantTable.GetInt(26872) != 0;
        }))
        {
            ReturnDesk.Invoke(this, InstanceHolder0202.Invoke(this) - ConstantTable.GetDouble(26836));
            HedgeHolder.Invoke(this, ConstantTable.GetInt(26844) != 0);
        }
    }
}
