/*
 * Holds placement data: PlacedRun pairs a run with its insulation segment, RunLine pairs a set of
 * runs with one Revit Line, and PlacementContext bundles an analyzer, a RunLine branch, an index
 * and a cluster for one placement step. Only the context's two finish flags can change after
 * construction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Drawing;
using System.Windows.Threading;
using Point = Autodesk.Revit.DB.Point;
using View = Autodesk.Revit.DB.View;


namespace alleBex
{
    internal record PlacedRun
    {
        public LineElements Run { get; init; }

        public InsulationSegment ElementInfo { get; init; }

        public PlacedRun(LineElements run, InsulationSegment elementInfo)
        {
            Run = run;
            ElementInfo = elementInfo;
        }

        /// <summary>
        /// Lets callers unpack an instance positionally, for example var (run, info) = placed;
        /// </summary>
        public void Deconstruct(out LineElements run, out InsulationSegment elementInfo)
        {
            run = Run;
            elementInfo = ElementInfo;
        }
    }

    internal record RunLine
    {
        #region Class Intrinsic/Readonly Properties
        public LineElements[] Runs { get; init; }

        public Line Line { get; init; }

        #endregion

        public RunLine(LineElements[] runs, Line line)
        {
            Runs = runs;
            Line = line;
        }

        /// <summary>
        /// Unpacking hands back the same array instance held by Runs, so changing its elements
        /// changes this record's contents.
        /// </summary>
        public void Deconstruct(out LineElements[] runs, out Line line)
        {
            runs = Runs;
            line = Line;
        }
    }

    internal class PlacementContext
    {
        public ConnectivityAnalyzer Traversal { get; }

        public RunLine Branch { get; }

        public int Index { get; }

        /// <summary>
        /// Both flags start false and, unlike the other members, stay settable after construction.
        /// </summary>
        public bool ManuallyFinishBranch { get; set; }
        public bool ManuallyFinishAllPlacements { get; set; }

        public ElementCluster Placement { get; }

        public PlacementContext(ConnectivityAnalyzer traversal, RunLine branch, int index, ElementCluster placement)
        {
            Traversal = traversal;
            Branch = branch;
            Index = index;
            Placement = placement;
        }
    }
}
