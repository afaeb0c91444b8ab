/*
 * Turns each crossed host into a sleeve placement for the given element. A configured rule is
 * picked first, then the host's faces are intersected with the element's curve, and the two
 * crossing points lying farthest apart become the sleeve ends. Results are yielded lazily, one
 * placement per host that qualifies, and the face list is reused for every host.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        internal static IEnumerable<SleevePlacement> GetSleevePlacements(Element element, ElementThickness[] connectors, SleevesConfigurationData configData)
        {
            var facePairs = new List<(PlanarFace Face, XYZ Point)>();
            var faceFilter = new PartGeometry(element);

            foreach (var connector in connectors)
            {
                // without a configuration the default placement rule is used
                var definition = configData == null
                    ? SleevePlacementHolder.DefaultSleevePlacement
                    : configData.PlacementDefinitions.FirstOrDefault(d => MatchesDefinition(d, element, connector));

                // With a configuration, the first rule in list order that matches wins, and hosts
                // that no rule matches get no sleeve.
                if (configData != null && definition == null)
                    continue;

                // collect every face of the crossed element that the path passes through
                facePairs.Clear();
                foreach (var face in connector.Faces)
                {
                    var (result, intersection) = RevitExtensions.IntersectCurve(face, faceFilter.Curve);
                    // Only an overlap result that also comes with a point counts as a crossing.
                    if (result == SetComparisonResult.Overlap && intersection != null)
                        facePairs.Add((face, intersection.XYZPoint));
                }

                // At least two crossings are needed to bound a sleeve.
                if (facePairs.Count < 2)
                    continue;

                var placement = new SleevePlacement
                {
                    Definition = definition,
                    PassThrough = faceFilter,
                    Structure = connector
                };

                // the sleeve spans the two crossing points that lie farthest apart
                foreach (var (startFace, startPoint) in facePairs)
                {
                    foreach (var (endFace, endPoint) in facePairs)
                    {
                        var distance = startPoint.DistanceTo(endPoint);
                        // Because of >=, a later pair of equal length replaces an earlier one.
                        // With crossings at 0, 1 and 3 along the curve, the pair (0,3) is found
                        // first, but (3,0) ends up kept, so Intersection1 is the point at 3.
                        if (distance >= placement.PassThroughDistance)
                        {
                            placement.Intersection1 = startPoint;
                            placement.Intersection2 = endPoint;
                            placement.Face1 = startFace;
                            placement.Face2 = endFace;
                            placement.PassThroughDistance = distance;
                        }
                    }
                }


                yield return placement;
            }
        }

        /// <summary>
        /// A sleeve rule applies when its run filter takes the crossing element and its host
        /// filter takes the crossed host.
        /// </summary>
        private static bool MatchesDefinition(SleevePlacementDefinition definition, Element element, ElementThickness host)
        {
            // The host filter is tested against the host's element, not against the
            // ElementThickness wrapper.
            return definition.RunSelectionFilter.Matches(element) && definition.HostSelectionFilter.Matches(host.Element);
        }
    }
}
