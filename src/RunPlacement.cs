/*
 * Records where a run sits and answers position queries against that span, widening each range by
 * the analyzer's standard clearance on both sides.
 */
using System.Linq;

namespace alleBex
{
    internal record RunPlacement(LineElements Run, double End1, double End2, double PlacementStart, double PlacementEnd, ConnectorRoute[] Elements)
    {
        public bool IsNearEnd1(double position)
        {
            return NumericExtensions.IsBetween(position, End1 - ConnectivityAnalyzer.StandardClearance, End1 + ConnectivityAnalyzer.StandardClearance);
        }

        public bool IsWithinPlacement(double position)
        {
            return NumericExtensions.IsBetween(position, PlacementStart - ConnectivityAnalyzer.StandardClearance, PlacementEnd + ConnectivityAnalyzer.StandardClearance);
        }

        /// <summary>
        /// True only for a position inside the widened placement that no route covers, so a
        /// position on an element yields false.
        /// </summary>
        public bool ContainsPosition(double position)
        {
            if (FindElementAt(position) is null)
            {
                return IsWithinPlacement(position);
            }
            return default(bool);
        }

        public InsulationSegment FindElementAt(double position)
        {
            if (!IsWithinPlacement(position))
            {
                return null;
            }
            // When routes overlap, the first match in array order wins.
            ConnectorRoute route = Elements.FirstOrDefault((ConnectorRoute element) => element.ContainsPosition(position));
            if (route == null)
            {
                return null;
            }
            return route.Element;
        }
    }
}
