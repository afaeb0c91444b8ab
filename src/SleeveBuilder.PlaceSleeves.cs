/*
 * Groups sleeve placements by their pass-through element's type id and then by element name, and
 * splits each group into batches of sleeves that sit close enough together. Each qualifying batch
 * is passed to UseSleevesConfigurationsForHost, and the two callbacks are then raised. Proximity
 * uses a box-out definition from the document's stored configuration, unless manual parameters are
 * given. The static helpers gather profile points for a set of connectors, measure point extents
 * in a local frame and on a face, collect elements by class, and move lines through a transform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
    internal partial class SleeveBuilder
    {
        /// <summary>
        /// With non-null parameters, no configuration rule is needed and every batch is placed
        /// whatever its size. With null parameters, only groups whose name matches a box-out rule
        /// are processed.
        /// </summary>
        public void PlaceSleeves(
               Document doc,
               SleevePlacement[] connectors,
               ManualSleeveParameters parameters,
               Action onSleeveStart,
               Action<SleevePlacement> onSleevePurgeProgress1)
        {
            var boxOutGroup = default(BoxOutSleeveGroup);
            var sleeveConfigurations = DocumentStorageExtensions.GetConfiguration<SleevesConfigurationData>(doc);
            var data = connectors;
            // SelectMany flattens the per-type dictionaries, so one element name under two type
            // ids yields two separate pairs, each handled on its own.
            var connectorsByKey = data
                .GroupBy(k => k.PassThrough.Element.GetTypeId())
                .ToDictionary(g => g.Key, g => g.ToArray())
                .Select(pair => pair.Value
                    .GroupBy(k => k.PassThrough.Element.Name)
                    .ToDictionary(g => g.Key, g => g.ToArray()))
                .SelectMany(grouping => grouping);
            foreach (var pair in connectorsByKey)
            {
                var key = pair.Key;
                var keyedConnectors = pair.Value;
                // The group's element name is the key matched against RuleName. With manual
                // parameters, the definition is deliberately left null.
                boxOutGroup.BoxOutDefinition = parameters == null
                    ? sleeveConfigurations.BoxOutPlacementDefinitions.FirstOrDefault(definition => definition.RuleName == key)
                    : null;
                if (keyedConnectors == null || !keyedConnectors.Any())
                    continue;
                // Without parameters there is no rule to measure proximity against, so the group
                // is skipped.
                if (parameters == null && boxOutGroup.BoxOutDefinition == null)
                    continue;

                boxOutGroup.SleeveList = keyedConnectors.ToList();
                // This loop ends only once SleeveList is empty, so each pass must take sleeves out
                // of the list.
                while (boxOutGroup.SleeveList.Any())
                {
                    var batch = new SleeveListBox { Sleeves = new List<SleevePlacement>() };
                    // ToArray iterates a copy, so the list can change inside the loop without
                    // invalidating the enumeration.
                    foreach (var sleeve in boxOutGroup.SleeveList.ToArray())
                    {
                        var item = new SleeveItemBox { Sleeve = sleeve };
                        if (batch.Sleeves.Any())
                        {
                            foreach (var takenConnector in batch.Sleeves.ToArray())
                            {
                                // In manual mode any sleeve joins the batch after the first, with
                                // no distance check.
                                if (parameters != null)
                                {
                                    SyncConnectorState(ref boxOutGroup, ref batch, ref item);
                                    break;
                                }
                                var takenLine = ExtractConnectorLine(takenConnector);
                                var targetLine = ExtractConnectorLine(item.Sleeve);
                                // Closeness starts as the distance from the target's line to one
                                // endpoint of an already batched sleeve's line.
                                var closeness = targetLine.Item1.Project(takenLine.Item1.GetEndPoint(ConstantTable.ReadInt32(6260))).Distance;
                                // For edge-to-edge association, each line's size term, divided by
                                // a table constant, is subtracted. Insulation values are
                                // subtracted too when the rule asks for them, so the gap is
                                // measured between outer surfaces.
                                if (boxOutGroup.BoxOutDefinition.AssociationMethod == BoxOutAssociationMethod.EdgeToEdge)
                                {
                                    closeness -= takenLine.Item2 / ConstantTable.ReadDouble(6264);
                                    closeness -= targetLine.Item2 / ConstantTable.ReadDouble(6272);
                                    if (boxOutGroup.BoxOutDefinition.EvaluateInsulation)
                                    {
                                        closeness -= takenLine.Item3;
                                        closeness -= targetLine.Item3;
                                    }
                                }
                                // The sleeve joins the batch as soon as it is near enough to any
                                // one member. Breaking avoids adding it twice.
                                if (closeness <= boxOutGroup.BoxOutDefinition.AssociationValue + ConstantTable.ReadDouble(6280))
                                {
                                    SyncConnectorState(ref boxOutGroup, ref batch, ref item);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            SyncConnectorState(ref boxOutGroup, ref batch, ref item);
                        }
                    }
                    // Only batches larger than the table threshold are placed in rule mode. In
                    // manual mode every batch is placed.
                    if (batch.Sleeves.Count > ConstantTable.ReadInt32(6296) || parameters != null)
                    {
                        UseSleevesConfigurationsForHost(doc, sleeveConfigurations, batch.Sleeves.ToArray(), boxOutGroup.BoxOutDefinition, parameters);
                        onSleeveStart?.Invoke();
                        foreach (var connectorElement in batch.Sleeves)
                        {
                            onSleevePurgeProgress1?.Invoke(connectorElement);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Defaults of 100, 100 and 0 are returned for any input that is null.
        /// </summary>
        private static (double u, double v, double w) ComputeFaceExtents(
          Transform transform,
          Face modelFace,
          IEnumerable<XYZ> profilePoints)
        {
            double height = 100.0;
            double length = 100.0;
            double width = 0.0;
            XYZ[] array = profilePoints.ToArray<XYZ>();
            if (transform != null)
            {
                // Points are mapped into the transform's local frame. The X span becomes the first
                // value and the Y span the second. For example, local X values of 1 and 3 give 2.
                XYZ[] localXYZs = ((IEnumerable<XYZ>)array).Select<XYZ, XYZ>(new Func<XYZ, XYZ>(transform.Inverse.OfPoint)).ToArray<XYZ>();
                (double, double) tuple2 = localXYZs.Select(a => a.X).MinMax();
                (double, double) tuple3 = localXYZs.Select(a => a.Y).MinMax();
                height = tuple2.Item2 - tuple2.Item1;
                length = tuple3.Item2 - tuple3.Item1;
            }
            if (modelFace != null)
            {
                // The third value is the average distance of the face-projected points from their
                // bounding-box centre.
                XYZ[] xyzArray = ((IEnumerable<XYZ>)array).Select<XYZ, XYZ>(z => modelFace.Project(z).XYZPoint).ToArray<XYZ>();
                XYZ xyz = RevitExtensions.GetCenter(RevitExtensions.GetBoundingBox(xyzArray));
                width = ((IEnumerable<XYZ>)xyzArray).Select<XYZ, double>(new Func<XYZ, double>(xyz.DistanceTo)).Average();
            }
            return (height, length, width);
        }


        /// <summary>
        /// Profile points from all connectors are concatenated into one array. The midpoint is the
        /// centre of their combined bounding box.
        /// </summary>
        private static (XYZ[] ProfilePoints, XYZ ProfileMidPoint) BuildConnectorPoints(
          SleevePlacement[] hostConnectors,
          double rotationEditValue,
          bool centralProfile)
        {
            List<XYZ> xyzList = new List<XYZ>();
            SleevePlacement[] array = hostConnectors;
            for (int i = 0; i < array.Length; ++i)
            {
                SleevePlacement toPipeConnector = array[i];
                // Only the first connector's shape is read. Round shapes get circle points and
                // every other shape gets rectangle points.
                ConnectorProfileType connectorProfileType = RevitExtensions.GetConnectors(toPipeConnector.PassThrough.Element).First<Connector>().Shape;
                IEnumerable<XYZ> enumerable;
                IEnumerable<XYZ> collection;
                if (connectorProfileType != ConnectorProfileType.Round)
                {
                    enumerable = GetRectangleProfilePoints(toPipeConnector, rotationEditValue, centralProfile);
                }
                else
                {
                    enumerable = GetCircleProfilePoints(toPipeConnector, rotationEditValue, centralProfile);
                }
                collection = enumerable;
                xyzList.AddRange(collection);
            }
            return (xyzList.ToArray(), RevitExtensions.GetCenter(RevitExtensions.GetBoundingBox(xyzList)));
        }

        /// <summary>
        /// OfClass narrows the collector on the Revit side, and OfType then casts the results to
        /// TDocument.
        /// </summary>
        internal static IEnumerable<TDocument> GetElementsOfType<TDocument>(
          Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(TDocument)).OfType<TDocument>();
        }
        /// <summary>
        /// A null transform returns the same line instance unchanged.
        /// </summary>
        internal static Line TransformLine(Transform transform, Line line)
        {
            if (transform == null)
                return line;
            XYZ p;
            if (line.IsBound)
            {
                XYZ xyz = transform.OfPoint(line.GetEndPoint(0));
                p = transform.OfPoint(line.GetEndPoint(1));
                return Line.CreateBound(xyz, p);
            }
            // For unbound lines the origin is moved as a point but the direction as a vector, so
            // translation does not change the direction.
            XYZ origin = transform.OfPoint(line.Origin);
            p = transform.OfVector(line.Direction);
            return Line.CreateUnbound(origin, p);
        }
    }
}
