/*
 * Joins fabrication connectors in a user-picked selection and reports the results in a message.
 * ExecuteCommand gathers connectors whose connected state matches a table flag and maps each one
 * to its nearest collinear connector on another element with FindNearestConnector. Connectors that
 * have a partner are joined first, in a fixed priority order, through ConnectConnectors. Each of
 * those joins runs in its own transaction. Connectors with no partner are then matched to the
 * nearest element along their axis, and each is changed inside one transaction per connector.
 * After that commit, the connections recorded before the change are reapplied through
 * ConnectPairs.
 */
#region using directives
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal partial class ConnectorJoinCommand : FabricationConnectorBase
    {
        protected override string ButtonText => Holder1133.Get();
        protected override string Tooltip => StateHolder60.Get();
        /// <summary>
        /// Static, so one help link is shared by every instance of the command.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }
        public override string HelpTopic => HelpLinkUrl;
        public string LongDescription => SingletonHolder0512.Get();

        public override System.IO.Stream IconResource
        {
            get
            {
                return IconLoader.LoadIcon(SingletonHolder343.Get(), ParameterIds.ReadString(73241));
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The UI document comes from ResourceSource and is used for selection and the view
            // direction, while the transactions run against the document from commandData.
            UIDocument uidoc = ResourceSource.ActiveUIDocument;

            Document doc = commandData.Application.ActiveUIDocument.Document;

            // The array length comes from the table, and only the one slot below is filled with a
            // predicate.
            Predicate<Element>[] filters = new Predicate<Element>[ConstantTable.ReadInt32(15228)];
            filters[ConstantTable.ReadInt32(15232)] = element => RevitExtensions.GetConnectors(element, Array.Empty<ConnectorType>())
                .Any(connector => connector.IsConnected == (ConstantTable.ReadInt32(72444) != 0));

            IEnumerable<Element> selectedElements;
            // If the selection does not succeed, the command returns Failed before anything in the
            // model is changed.
            if (!SelectionFilterExtensions.TrySelect(new PredicateSelectionFilter(filters), uidoc, ConstantTable.ReadInt32(15236) != 0, SingletonHolder107.Get(), out selectedElements, null, ConstantTable.ReadInt32(15240) != 0, ConstantTable.ReadInt32(15244) != 0))
                return Result.Failed;

            Connector[] selectedConnectors = selectedElements
                .SelectMany(element => RevitExtensions.GetConnectors(element, Array.Empty<ConnectorType>())
                    .Where(connector => connector.IsConnected == (ConstantTable.ReadInt32(72448) != 0)))
                .ToArray();

            // Each connector is compared with every other selected connector, so this step grows
            // quadratically with the selection size.
            var nearestConnectorDictionary = selectedConnectors.ToDictionary(x => x, x => FindNearestConnector(selectedConnectors, x));

            HashSet<string> connectedDescriptions = new HashSet<string>();
            HashSet<string> handledDescriptions = new HashSet<string>();

            HashSet<ElementId> skippedIds = new HashSet<ElementId>();
            HashSet<ElementId> processedIds = new HashSet<ElementId>();

            int Processed = ConstantTable.ReadInt32(15252);
            int JoinsCreated = ConstantTable.ReadInt32(15256);
            HashSet<string> joinedDescriptions = new HashSet<string>();

            // The sort decides which connector claims a description first in the set below. Ties
            // are broken by preferred owner, then by HasConnectors, then by fabrication value in
            // the current view (highest first), and finally by element id, which keeps the order
            // deterministic.
            foreach (var item in nearestConnectorDictionary
                .Where(x => IsPairCandidate(x))
                .Where(x => RevitExtensions.HasMatchingConnectedId(x.Key) == (ConstantTable.ReadInt32(72460) != 0))
                .OrderBy(x => RevitExtensions.IsPreferredOwner(x.Key.Owner) ? ConstantTable.ReadInt32(72464) : ConstantTable.ReadInt32(72468))
                .ThenBy(x => !RevitExtensions.HasConnectors(x.Key.Owner) ? ConstantTable.ReadInt32(72472) : ConstantTable.ReadInt32(72476))
                .ThenByDescending(x => RevitExtensions.GetFabricationValue(x.Key.Owner, ViewHolder.CurrentView))
                .ThenBy(x => x.Key.Owner.Id.IntegerValue))
            {
                Connector sourceConnector = item.Key;
                Connector nearestConnector = item.Value;

                // Because of short-circuiting, the source description is only added when the
                // nearest one was new. For a mutual pair A↔B, the entry A→B adds B and then A and
                // connects them. The later entry B→A finds A already in the set and is skipped, so
                // the pair is joined once. A nearest description can stay marked even when its
                // source was already taken.
                if (joinedDescriptions.Add(RevitExtensions.GetDescription(nearestConnector)))
                {
                    if (joinedDescriptions.Add(RevitExtensions.GetDescription(sourceConnector)))
                    {
                        ConnectConnectors(nearestConnector, sourceConnector, doc);
                    }
                }
            }

            // The second pass covers only connectors that got no nearest partner. Processed counts
            // each of them whether or not a join follows.
            foreach (var item in nearestConnectorDictionary
                .Where(x => (object)x.Value == ConnectorHolder.Connector)
                .Where(x => RevitExtensions.HasMatchingConnectedId(x.Key)))
            {
                Connector openConnector = item.Key;
                Processed += ConstantTable.ReadInt32(15260);

                Element nearestElement;
                if (!FindNearestElement(openConnector, SingletonHolder293.Apply(StaticHolder1293.Get()), doc, out nearestElement))
                    continue;

                Connector[] nearestElementConnectors = RevitExtensions.GetConnectors(nearestElement, Array.Empty<ConnectorType>()).ToArray();

                using (Autodesk.Revit.DB.Transaction transaction = new Autodesk.Revit.DB.Transaction(doc, InternalName))
                {
                    transaction.Start();

                    // Each connected connector on the owner is recorded with its GetConnectorPair
                    // result before the change, so ConnectPairs can reconnect it after commit.
                    var connectedPairs = QueryHelpers.Peek(
                            RevitExtensions.GetConnectors(openConnector.Owner, Array.Empty<ConnectorType>())
                                .Where(c => c.IsConnected)
                                .Select(c => (c, GetConnectorPair(c))),
                            triple => SentinelHolder1202.Apply(triple.Item1, triple.Item2.Item1))
                        .ToDictionary(triple => triple.Item1, triple => triple.Item2);

                    XYZ viewDirection = SingletonHolder1256.Apply(DuskyFalcon.Apply(uidoc));
                    Connector targetConnector = nearestElementConnectors[ConstantTable.ReadInt32(15264)];
                    // When the target axis is collinear with the view direction, the started
                    // transaction is left uncommitted when the using block disposes it, and no
                    // join is counted.
                    if (RevitExtensions.IsCollinearWith(targetConnector.CoordinateSystem.BasisZ, viewDirection, ConstantTable.ReadDouble(15268)))
                        continue;

                    XYZ direction = Holder1213.Apply(targetConnector.CoordinateSystem.BasisZ);
                    double targetAngle = Holder0276.Apply(TransformAxisHolder.Apply(targetConnector.CoordinateSystem), openConnector.CoordinateSystem.BasisZ, direction);
                    // Both angles come from Holder0276, with the two axis arguments given in
                    // opposite order for the source and the target.
                    double sourceAngle = Holder0276.Apply(TransformAxisHolder.Apply(openConnector.CoordinateSystem), direction, openConnector.CoordinateSystem.BasisZ);

                    IntersectionResult projection = InstanceHolder0223.Apply(
                        SingletonHolder843.Get(targetConnector.Origin, direction),
                        RevitExtensions.GetOppositeConnector(openConnector.Owner, openConnector, ViewHolder.CurrentView).Origin);

                    try
                    {
                        // ConnectPairs must run after this commit because ConnectConnectors starts
                        // its own transaction, and Revit does not allow a second transaction while
                        // one is open.
                        InstanceHolder1339.Get(doc, openConnector, targetConnector, Holder712.Apply(projection), targetAngle, sourceAngle);
                        transaction.Commit();
                        QueryHelpers.ForEach(connectedPairs, pair => ConnectPairs(pair, doc));
                    }
                    catch
                    {
                        // A failure here skips the counter below for this connector, and the using
                        // block disposes the transaction.
                        continue;
                    }
                    JoinsCreated += ConstantTable.ReadInt32(15276);
                }
            }

            string processMsg = SingletonHolder745.Get();
            // The table gives the array length and each slot index, and they must match the
            // placeholders in the format string.
            object[] processArgs = new object[ConstantTable.ReadInt32(15280)];
            processArgs[ConstantTable.ReadInt32(15284)] = IdSetHolder.Apply(skippedIds);
            processArgs[ConstantTable.ReadInt32(15288)] = IdSetHolder.Apply(processedIds);
            processArgs[ConstantTable.ReadInt32(15292)] = BorderStyle.Apply(connectedDescriptions);
            processArgs[ConstantTable.ReadInt32(15296)] = BorderStyle.Apply(handledDescriptions);
            processArgs[ConstantTable.ReadInt32(15300)] = Processed;
            processArgs[ConstantTable.ReadInt32(15304)] = JoinsCreated;
            Logger.ShowMessage(string.Format(processMsg, processArgs), InternalName);

            return Result.Succeeded;
        }

        /// <summary>
        /// The connector joined to the input is found first. When its owner does not have exactly
        /// the table's connector count, null is returned as the second item. Otherwise the first
        /// owner connector whose id comparison with the joined one matches the flag is chosen, and
        /// whatever is connected to it is returned.
        /// </summary>
        internal static (Connector, Connector) GetConnectorPair(Connector connector)
        {
            Connector connected = RevitExtensions.FindConnectedConnector(connector);
            Connector[] ownerConnectors = RevitExtensions.GetConnectors(connected.Owner, Array.Empty<ConnectorType>()).ToArray();
            if (ownerConnectors.Length != ConstantTable.ReadInt32(15312))
                return (connected, null);
            return (connected, RevitExtensions.FindConnectedConnector(ownerConnectors.First(x => (x.Id == connected.Id) == (ConstantTable.ReadInt32(72528) != 0))));
        }

        /// <summary>
        /// A connector with a nearest connector found; the rest are handled as open ends below.
        /// </summary>
        static bool IsPairCandidate(KeyValuePair<Connector, Connector> pair)
        {
            return (object)pair.Value != ConnectorHolder.Connector;
        }

        /// <summary>
        /// Candidates are limited to connectors on other elements, filtered by part-type flag,
        /// collinear axes and the distance limit, then sorted by distance. When nothing qualifies,
        /// FirstOrDefault returns a default tuple, so Item1 is null.
        /// </summary>
        static Connector FindNearestConnector(Connector[] connectors, Connector reference)
        {
            double maxDistance = SingletonHolder293.Apply(StaticHolder1293.Get());
            return connectors
                .Where(x => x.Owner.Id != reference.Owner.Id)
                .Where(x => RevitExtensions.HasSupportedPartType(x.Owner) == (ConstantTable.ReadInt32(72452) != 0))
                .Where(x => RevitExtensions.IsCollinearWith(x.CoordinateSystem.BasisZ, reference.CoordinateSystem.BasisZ, ConstantTable.ReadDouble(72520)))
                .Select(x => (x, x.Origin.DistanceTo(reference.Origin)))
                .Where(x => !(x.Item2 <= maxDistance) == (ConstantTable.ReadInt32(72456) != 0))
                .OrderBy(x => x.Item2)
                .FirstOrDefault().Item1;
        }

        void ConnectPairs(KeyValuePair<Connector, (Connector, Connector)> pair, Document doc)
        {
            Connector connector = pair.Key;
            // Item1 is used when reading its Id succeeds under RetryHelper.Retry, and Item2 is the
            // fallback otherwise.
            Connector partner = RetryHelper.Retry(() => _ = pair.Value.Item1.Id, null, null, ConstantTable.ReadInt32(72480), ConstantTable.ReadInt32(72484))
                ? pair.Value.Item1
                : pair.Value.Item2;
            ConnectConnectors(partner, connector, doc);
        }

        bool ConnectConnectors(Connector first, Connector second, Document doc)
        {
            Element owner = first.Owner;
            string worksharingOwner;
            // When Token060 applies or a worksharing owner is reported, the method returns before
            // any transaction is started.
            if (Token060.Apply(owner) || RevitExtensions.TryGetWorksharingOwner(owner, out worksharingOwner, ConstantTable.ReadInt32(72488) != 0))
                return ConstantTable.ReadInt32(72492) != 0;

            using (Autodesk.Revit.DB.Transaction transaction = new Autodesk.Revit.DB.Transaction(doc, InternalName))
            {
                transaction.Start();
                // If ConnectFabricationPart fails, the base connect is never called. A failure in
                // either step rolls back both.
                if (!ConnectFabricationPart(first, second, doc) || !FabricationConnectorBase.ConnectConnectors(first, second, doc))
                {
                    transaction.RollBack();
                    return ConstantTable.ReadInt32(72496) != 0;
                }
                transaction.Commit();
                return ConstantTable.ReadInt32(72500) != 0;
            }
        }

        /// <summary>
        /// Distances are measured along the source connector's axis from its origin. The nearest
        /// element other than the source's owner is taken and may be null. The return value depends
        /// on the distance limit and a table flag.
        /// </summary>
        static bool FindNearestElement(Connector source, double maxDistance, Document doc, out Element element)
        {
            (Element, double) nearest = RevitExtensions.EnumerateElementDistances(doc, source.Origin, source.CoordinateSystem.BasisZ, null, null, ConstantTable.ReadDouble(72504))
                .OrderBy(x => x.Item2)
                .FirstOrDefault(x => x.Item1.Id != source.Owner.Id);
            element = nearest.Item1;
            if (element != null)
                return !(nearest.Item2 <= maxDistance) == (ConstantTable.ReadInt32(72512) != 0);
            return ConstantTable.ReadInt32(72516) != 0;
        }
    }
}
