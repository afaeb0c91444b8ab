/*
 * Turns the analyzed elements into placement runs and walks along them. Element groups become
 * insulation segments, and those segments are stored by element id in the runs dictionary. Those
 * line sets are joined into connected runs by a breadth-first walk over their neighbour lists, and
 * each run becomes a branch through the chain builder. Execute is the public entry: it stops early
 * on a recorded failure, computes lines, and places only when a handler is set. Placement walks
 * each branch with a path finder and hands each built cluster to the handler, which can end the
 * branch or all placement.
 */
#region

using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

#region

using Connector = Autodesk.Revit.DB.Connector;

#endregion

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        private void CollectSegments()
        {
            // Caches the group array per element id, so a member of an already enumerated group
            // reuses it instead of enumerating again.
            var groupsById = new Dictionary<ElementId, Element[][]>();
            foreach (var element in RevitExtensions.ToElements(elements.Keys, document))
            {
                if (!groupsById.TryGetValue(element.Id, out var groups))
                {
                    groups = EnumerateElementGroups(element).ToArray();
                    // Every member of every group maps to the same array.
                    foreach (var member in groups.SelectMany(g => g))
                    {
                        groupsById[member.Id] = groups;
                    }
                }

                for (var i = ConstantTable.ReadInt32(26404); i < groups.Length; i += ConstantTable.ReadInt32(26464))
                {
                    var group = groups[i];
                    var excludedFilter = new ExcludedElementFilter();
                    // Only groups that fail this size, membership and line-count test are turned
                    // into segments; the thresholds come from the constant table.
                    if (group.Length != ConstantTable.ReadInt32(26408) ||
                        !elements.ContainsKey(group[ConstantTable.ReadInt32(26412)].Id) ||
                        GetCachedLines(group[ConstantTable.ReadInt32(26416)]).Length <= ConstantTable.ReadInt32(26420))
                    {
                        var segments = new List<InsulationSegment>();
                        // The group's own ids feed the filter used below to pick the end
                        // connector.
                        excludedFilter.ExcludedIds = Enumerable.ToHashSet<ElementId>(RevitExtensions.ToElementIds(group));
                        for (var j = ConstantTable.ReadInt32(26424); j < group.Length; j += ConstantTable.ReadInt32(26460))
                        {
                            var part = group[j];
                            if (elements.ContainsKey(part.Id))
                            {
                                LineSegment[] lines = GetCachedLines(part);
                                if (lines.Any())
                                {
                                    // Item2 holds the outer connectors, and their order decides
                                    // which ones become the segment's connectors.
                                    Connector[] outerConnectors = GetElementConnectors(part).Item2;
                                    // A part whose line count matches the constant keeps all its
                                    // lines and takes three of its outer connectors directly.
                                    if (lines.Length == ConstantTable.ReadInt32(26428))
                                    {
                                        segments.Add(new InsulationSegment(part,
                                            outerConnectors[ConstantTable.ReadInt32(26432)],
                                            outerConnectors[ConstantTable.ReadInt32(26436)],
                                            outerConnectors[ConstantTable.ReadInt32(26440)], lines));
                                    }
                                    else
                                    {
                                        var pointFilter = new ElementPointFilter();
                                        // Otherwise the end is the first outer connector the
                                        // filter marks as excluded, and only the line found at
                                        // that connector's origin goes into the segment's
                                        // fixed-size line array.
                                        var endConnector = outerConnectors.FirstOrDefault(excludedFilter.IsExcluded);
                                        pointFilter.Point = endConnector.Origin;
                                        var line = lines.First(pointFilter.IsAtPoint);
                                        var segmentLines = new LineSegment[ConstantTable.ReadInt32(26452)];
                                        segmentLines[ConstantTable.ReadInt32(26456)] = line;
                                        segments.Add(new InsulationSegment(part,
                                            outerConnectors[ConstantTable.ReadInt32(26444)],
                                            outerConnectors[ConstantTable.ReadInt32(26448)],
                                            endConnector, segmentLines));
                                    }
                                }
                            }
                        }

                        if (segments.Any())
                        {
                            // All segments of the group share one LineElements with the connecting
                            // line built from them, registered under each segment's element id; a
                            // later group containing the same element replaces its entry.
                            Line connectingLine = BuildConnectingLine(segments);
                            var lineElements = new LineElements(segments.ToArray(), connectingLine);
                            foreach (var segment in segments)
                            {
                                runs[segment.Element.Id] = lineElements;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups LineElements into connected runs: each distinct value is a node, and
        /// FilterElements gives its neighbours.
        /// </summary>
        private void CollectRuns()
        {
            var chainBuilder = new ConnectorChainBuilder();
            chainBuilder.Owner = this;
            chainBuilder.Elements2 = Runs.Values.Distinct().ToArray();

            // Neighbour lists are computed once up front, so the walk below only does dictionary
            // lookups.
            var connectedLines = chainBuilder.Elements2.ToArray().ToDictionary(x => x, chainBuilder.FilterElements);
            var runs = new List<List<LineElements>>();
            var visitedLines = new HashSet<LineElements>();
            var allLines = chainBuilder.Elements2;
            for (var i = ConstantTable.ReadInt32(26468); i < allLines.Length; i += ConstantTable.ReadInt32(26492))
            {
                var lineElements = allLines[i];
                // Lines already reached from an earlier start belong to an existing run and start
                // no run of their own.
                if (visitedLines.Contains(lineElements))
                {
                    continue;
                }

                var run = new List<LineElements>();
                var queue = new Queue<LineElements>();
                queue.Enqueue(lineElements);
                var line = connectedLines[lineElements];
                var j = ConstantTable.ReadInt32(26472);
                // The start line is queued first, followed by its neighbours.
                for (; j < line.Length; j += ConstantTable.ReadInt32(26476))
                {
                    queue.Enqueue(line[j]);
                }

                // A line may be queued more than once, but the visited check on dequeue adds it to
                // only one run, so no line appears in two runs.
                while (queue.Count > ConstantTable.ReadInt32(26488))
                {
                    var row = queue.Dequeue();
                    if (visitedLines.Contains(row))
                    {
                        continue;
                    }

                    run.Add(row);
                    visitedLines.Add(row);
                    line = connectedLines[row];
                    for (j = ConstantTable.ReadInt32(26480); j < line.Length; j += ConstantTable.ReadInt32(26484))
                    {
                        queue.Enqueue(line[j]);
                    }
                }

                runs.Add(run);
            }

            // The builder turns each run into a branch and appends it to branches, which PlaceRuns
            // walks.
            branches.AddRange(runs.Select(chainBuilder.BuildChain));
        }

        /// <summary>
        /// Returns the same analyzer so calls can be chained; a null filter is stored as is.
        /// </summary>
        public ConnectivityAnalyzer Execute(Func<Element, bool> filter = null)
        {
            // A failure recorded earlier makes Execute return without doing any work.
            if (FailureReason != PlacementFailure.Null)
            {
                return this;
            }

            TraverseFilter = filter;
            ComputeLines();
            // Without a handler there is nothing to receive placements, so only the lines are
            // computed.
            if (PlacementHandler != null)
            {
                PlaceRuns();
            }

            return this;
        }

        /// <summary>
        /// Walks each branch once, placing clusters at the offsets the path finder reaches.
        /// </summary>
        private void PlaceRuns()
        {
            foreach (var run in branches)
            {
                var checker = new ToleranceChecker();
                // Offsets are reset for each branch, so one branch's positions don't carry into
                // the next.
                PreviousPlacementOffset = ConstantTable.ReadDouble(26496);
                CurrentPlacementOffset = ConstantTable.ReadDouble(26504);
                var index = ConstantTable.ReadInt32(26512);
                var usedPositions = new List<double>();
                // The finder follows the branch line over the path segments of its runs, and the
                // checker compares offsets against it.
                checker.Target = new RunPathFinder(this, run.Line,
                    run.Runs.Select(GetPathSegment).ToArray());
                while (checker.Target.Advance())
                {
                    // Positions within the checker's range of an earlier placement on this branch
                    // are skipped, which keeps placements from crowding together.
                    if (usedPositions.Any(checker.IsWithinRange))
                    {
                        continue;
                    }

                    // The index grows before the cluster is built, so a null cluster that is
                    // skipped still uses up a number.
                    index += ConstantTable.ReadInt32(26516);
                    CurrentPlacementOffset = checker.Target.CurrentOffset;
                    // Single placement mode builds from the fixed PlacementOffset; otherwise the
                    // cluster comes from the finder's candidate runs at its current offset.
                    ElementCluster cluster = IsSinglePlacementMode
                        ? BuildPath(run, PlacementOffset)
                        : BuildPathFromSegments(run, checker.Target.CandidateRuns, checker.Target.CurrentOffset);
                    if (cluster == null)
                    {
                        continue;
                    }

                    var placement = new PlacementContext(this, run, index, cluster);
                    PlacementHandler(placement);
                    // After the handler runs, the finder moves on by PlacementOffset, and the new
                    // offset is remembered for the range check.
                    PreviousPlacementOffset = PlacementOffset;
                    checker.Target.MoveBy(PlacementOffset);
                    usedPositions.Add(checker.Target.CurrentOffset);
                    // Single placement mode and a request to finish all placements end the whole
                    // method, while finishing the branch moves on to the next one.
                    if (placement.ManuallyFinishAllPlacements || IsSinglePlacementMode)
                    {
                        return;
                    }

                    if (placement.ManuallyFinishBranch)
                    {
                        break;
                    }
                }
            }
        }
    }
}
