/*
 * Decides whether two MEP connectors may be joined, lets the user pick a connector on a model
 * element, and moves or extends elements so that one connector meets another. Picking maps each
 * connector to the key of the face reference found at its origin (MapConnectorsByFace), then
 * matches the user's reference picks against that map. IsPickableConnector combines that lookup
 * with the allowed categories, the exclusions and AreConnectable while the user hovers.
 * ConnectConnectors and ConnectFabricationPart delete, move, reshape and regenerate elements, so
 * callers must have a Revit transaction open. The static helpers share no state.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal abstract partial class FabricationConnectorBase : RibbonCommandBase
    {
        /// <summary>
        /// Starts empty for each command instance; keyed by ButtonIdentifier, so each button id
        /// holds at most one (button, int) pair.
        /// </summary>
        private Dictionary<ButtonIdentifier, (FabricationServiceButton, int)> FabTransitionButtons { get; } = new Dictionary<ButtonIdentifier, (FabricationServiceButton, int)>();

        protected FabricationConnectorBase()
        {
        }

        /// <summary>
        /// Checks run in a fixed order and the first decisive one wins: fabrication-part pairs,
        /// then domain, then mixed family-instance and fabrication-part pairs, then size ids, then
        /// type ids, then per-domain system types.
        /// </summary>
        internal static bool AreConnectable(Connector connector1, Connector connector2)
        {
            var part1 = connector1.Owner as FabricationPart;
            if (part1 != null)
            {
                var part2 = connector2.Owner as FabricationPart;
                if (part2 != null)
                {
                    // The fabrication configuration comes from ResourceSource.Document and is read
                    // only for fabrication-part pairs. AmberStore is consulted only when both the
                    // Slot097 and the InstanceHolder047 values differ between the parts; every
                    // other fabrication pair gets one fixed table result.
                    var configuration = FabricationConfiguration.GetFabricationConfiguration(ResourceSource.Document);
                    if (Slot097.Invoke(part1) != Slot097.Invoke(part2) && InstanceHolder047.Invoke(part1) != InstanceHolder047.Invoke(part2))
                    {
                        return AmberStore.Invoke(SingletonHolder56.Invoke(configuration, InstanceHolder047.Invoke(part1)), SingletonHolder56.Invoke(configuration, InstanceHolder047.Invoke(part2)));
                    }
                    return ConstantTable.GetInt32(16244) != 0;
                }
            }

            if (connector1.Domain != connector2.Domain)
                return ConstantTable.GetInt32(16248) != 0;

            if (connector1.Owner is FamilyInstance && connector2.Owner is FabricationPart ||
                connector2.Owner is FamilyInstance && connector1.Owner is FabricationPart)
                return ConstantTable.GetInt32(16252) != 0;

            // The null-conditional gives null when an owner lacks the parameter, so
            // RevitExtensions.IsValid also treats missing parameters as invalid.
            ElementId connector1Size = connector1.Owner.get_Parameter((BuiltInParameter)ConstantTable.GetInt32(16256))?.AsElementId();
            ElementId connector2Size = connector2.Owner.get_Parameter((BuiltInParameter)ConstantTable.GetInt32(16260))?.AsElementId();
            // When both size ids are valid, equality settles the answer. When only one is valid,
            // the type check below is skipped and the domain switch decides.
            if (RevitExtensions.IsValid(connector1Size) && RevitExtensions.IsValid(connector2Size))
                return connector1Size == connector2Size;

            // Type ids are compared only when neither owner has a valid size id.
            if (!RevitExtensions.IsValid(connector1Size) && !RevitExtensions.IsValid(connector2Size))
            {
                ElementId connector1Type = connector1.Owner.get_Parameter((BuiltInParameter)ConstantTable.GetInt32(16264))?.AsElementId();
                ElementId connector2Type = connector2.Owner.get_Parameter((BuiltInParameter)ConstantTable.GetInt32(16268))?.AsElementId();
                if (RevitExtensions.IsValid(connector1Type) && RevitExtensions.IsValid(connector2Type))
                    return connector1Type == connector2Type;
            }

            // Only connector1's domain is switched on, because the earlier check already returned
            // when the two domains differ.
            switch (connector1.Domain)
            {
                case Domain.DomainUndefined:
                    return ConstantTable.GetInt32(16272) != 0;
                case Domain.DomainHvac:
                    // When the system types differ and connector1's is defined, the answer depends
                    // only on connector2's type matching a table value. For example, supply
                    // against return compares (int)ReturnAir with that entry. Equal types, or an
                    // undefined connector1, fall to the fixed result.
                    if (connector1.DuctSystemType != connector2.DuctSystemType && connector1.DuctSystemType != DuctSystemType.UndefinedSystemType)
                        return (int)connector2.DuctSystemType == ConstantTable.GetInt32(16276);
                    return ConstantTable.GetInt32(16280) != 0;
                case Domain.DomainElectrical:
                    return ConstantTable.GetInt32(16284) != 0;
                case Domain.DomainPiping:
                    if (connector1.PipeSystemType != connector2.PipeSystemType && connector1.PipeSystemType != PipeSystemType.UndefinedSystemType)
                        return (int)connector2.PipeSystemType == ConstantTable.GetInt32(16288);
                    return ConstantTable.GetInt32(16292) != 0;
                case Domain.DomainCableTrayConduit:
                    return ConstantTable.GetInt32(16296) != 0;
                default:
                    // Any domain value not listed above throws the exception built by
                    // ValueHolder018.Call().
                    throw ValueHolder018.Call();
            }
        }

        /// <summary>
        /// When other's owner is placed on a straight line, connector's owner is deleted and
        /// other's line is stretched to cover both spans. Whatever sat at the deleted element's far
        /// end is then attached to other. Without a straight line, the two connectors are simply
        /// joined.
        /// </summary>
        protected internal static bool ConnectConnectors(Connector connector, Connector other, Document doc)
        {
            // The far connectors, both lengths and the far neighbour are all read before
            // doc.Delete, because connector.Owner and its connectors are no longer usable after
            // deletion.
            Connector farConnector = RevitExtensions.GetOppositeConnector(connector.Owner, connector, (View)null);
            Connector otherFarConnector = RevitExtensions.GetOppositeConnector(other.Owner, other, (View)null);
            double length = RevitExtensions.GetLength(connector.Owner);
            double otherLength = RevitExtensions.GetLength(other.Owner);
            double totalLength = length + otherLength;
            Connector neighbour = RevitExtensions.FindConnectedConnector(farConnector);

            var location = other.Owner.Location as LocationCurve;
            if (location != null && location.Curve is Line line)
            {
                doc.Delete(connector.Owner.Id);

                // forward means other's far end lies along line.Direction from its near end,
                // within the table tolerance. With lengths 4 and 6, totalLength is 10. If forward,
                // the line runs from other.Origin for 10 and is then moved back 4, spanning
                // other.Origin-4d to other.Origin+6d. Otherwise it runs from the far origin
                // through the near end and 4 beyond.
                bool forward = RevitExtensions.IsCodirectional(otherFarConnector.Origin - other.Origin, line.Direction, ConstantTable.GetDouble(16300));
                XYZ start = forward ? other.Origin : otherFarConnector.Origin;
                Line extended = Line.CreateBound(start, start + line.Direction * totalLength);
                location.Curve = extended;
                if (forward)
                    location.Move(-extended.Direction * length);
                // neighbour is null when nothing was connected at the deleted element's far end,
                // and then there is nothing to reattach.
                if (neighbour != null)
                    neighbour.ConnectTo(other);
            }
            else
            {
                connector.ConnectTo(other);
            }
            // The same table-given result is returned whichever branch ran.
            return ConstantTable.GetInt32(16308) != 0;
        }

        /// <summary>
        /// When the services differ and AmberStore rejects their configuration entries, a fixed
        /// result is returned. Otherwise the parts match when their InstanceHolder4410 values are
        /// equal. Any pair that is not two fabrication parts gets a fixed result.
        /// </summary>
        private static bool AreMatchingFabricationParts(Connector connector1, Connector connector2)
        {
            var part1 = connector1.Owner as FabricationPart;
            if (part1 != null)
            {
                var part2 = connector2.Owner as FabricationPart;
                if (part2 != null)
                {
                    var configuration = FabricationConfiguration.GetFabricationConfiguration(ResourceSource.Document);
                    if (InstanceHolder047.Invoke(part1) != InstanceHolder047.Invoke(part2) &&
                        !AmberStore.Invoke(SingletonHolder56.Invoke(configuration, InstanceHolder047.Invoke(part1)), SingletonHolder56.Invoke(configuration, InstanceHolder047.Invoke(part2))))
                    {
                        return ConstantTable.GetInt32(16312) != 0;
                    }
                    return InstanceHolder4410.Invoke(part1) == InstanceHolder4410.Invoke(part2);
                }
            }
            return ConstantTable.GetInt32(16316) != 0;
        }

        private static Dictionary<string, Connector> MapConnectorsByFace(Element element, UIDocument uiDocument)
        {
            // A nested family instance is replaced by its SuperComponent, so faces and connectors
            // are looked up on the outer instance.
            var familyInstance = element as FamilyInstance;
            if (familyInstance != null && familyInstance.SuperComponent != null)
                element = familyInstance.SuperComponent;

            var sources = new ConnectorSource[ConstantTable.GetInt32(16320)];
            sources[ConstantTable.GetInt32(16324)] = new ConnectorSource(element, ConstantTable.GetInt32(16328) != 0);
            return MapConnectorsByFace(sources, uiDocument);
        }

        /// <summary>
        /// Builds a single key-to-connector map across all sources. Each connector's origin is
        /// located on a face of the source's geometry in the active view, and the face reference's
        /// key becomes the map key.
        /// </summary>
        private static Dictionary<string, Connector> MapConnectorsByFace(IEnumerable<ConnectorSource> sources, UIDocument uiDocument)
        {
            var connectors = new Dictionary<string, Connector>();
            foreach (var source in sources)
            {
                ElementGeometry geometry = RevitExtensions.GetGeometry(source.Element, uiDocument.ActiveView, ConstantTable.GetInt32(16332) != 0);
                var faces = source.Connectors.Select(connector =>
                {
                    bool found = geometry.TryFindFace(connector.Origin, out Face face);
                    return (Connector: connector, Face: face, Found: found);
                });
                QueryHelpers.ForEach(
                    faces.Where(item => item.Face != null ? item.Found : ConstantTable.GetInt32(73144) != 0)
                         .Select(item => (Key: ConnectorReferences.GetKey(uiDocument.Document, item.Face.Reference), Connector: item.Connector)),
                    item =>
                    {
                        // The first connector found for a key is kept; later ones with the same
                        // face key are ignored instead of making Add throw.
                        if (!connectors.ContainsKey(item.Key))
                            connectors.Add(item.Key, item.Connector);
                    });
                // ConnectorReferences.AddConnectors writes further entries into the same
                // dictionary for this source, after the face-based entries.
                ConnectorReferences.AddConnectors(source.Element, uiDocument.Document, uiDocument.ActiveView, source.Connectors, connectors);
            }
            return connectors;
        }

        /// <summary>
        /// With no connectors at all, returns the SharedValueHolder81 message and a null connector.
        /// When the count equals the table value, the connector at the table index is taken without
        /// prompting. Otherwise the user picks, by nearest point when HasUnconnectedEnd holds or by
        /// face if not.
        /// </summary>
        protected bool TryPickConnector(UIDocument uiDocument, ConnectorSource[] sources, out Connector connector, out string message)
        {
            Connector[] connectors = sources.SelectMany(source => source.Connectors).ToArray();
            if (CollectionHelper.IsNullOrEmpty(connectors))
            {
                connector = null;
                message = SharedValueHolder81.Call();
                return ConstantTable.GetInt32(16336) != 0;
            }

            if (connectors.Length == ConstantTable.GetInt32(16340))
            {
                connector = connectors[ConstantTable.GetInt32(16344)];
            }
            else
            {
                Logger.Info(InstanceHolder1023.Call(), InstanceHolder1335.Call());
                if (HasUnconnectedEnd(connectors))
                {
                    if (!TryPickNearestConnector(uiDocument, connectors, out connector))
                    {
                        // Cancelled or failed picks return an empty message, so callers can tell
                        // them apart from the no-connector case.
                        message = "";
                        return ConstantTable.GetInt32(16348) != 0;
                    }
                }
                else if (!TryPickConnectorByFace(uiDocument, sources, StaticHolder17.Call(), out connector))
                {
                    message = "";
                    return ConstantTable.GetInt32(16352) != 0;
                }
            }

            message = "";
            return ConstantTable.GetInt32(16356) != 0;
        }

        /// <summary>
        /// Connectors are ranked by distance within a plane through the view origin, normal to the
        /// view direction. Depth along the view direction is therefore ignored, and two connectors
        /// on the same line of sight tie. A tie keeps array order because OrderBy is stable.
        /// </summary>
        private static bool TryPickNearestConnector(UIDocument uiDocument, Connector[] connectors, out Connector connector)
        {
            double distance = default;
            connector = null;
            View view = uiDocument.ActiveView;
            if (view != null)
            {
                Plane plane = Plane.CreateByNormalAndOrigin(view.ViewDirection, view.Origin);
                // A sketch plane is created when the view has none, since Selection.PickPoint
                // needs a work plane in the view.
                if (view.SketchPlane == null)
                    view.SketchPlane = SketchPlane.Create(uiDocument.Document, plane);
                try
                {
                    XYZ point = uiDocument.Selection.PickPoint((ObjectSnapTypes)ConstantTable.GetInt32(16360), Holder0626.Call());
                    UV projection = null;
                    plane.Project(point, out projection, out distance);
                    connector = QueryHelpers.FirstOrDefault(QueryHelpers.OrderBy(connectors, candidate =>
                    {
                        plane.Project(candidate.Origin, out UV candidateProjection, out double candidateDistance);
                        return projection.DistanceTo(candidateProjection);
                    }));
                    return ConstantTable.GetInt32(16364) != 0;
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                }
            }
            return ConstantTable.GetInt32(16368) != 0;
        }

        private static bool TryPickConnectorByFace(UIDocument uiDocument, IEnumerable<ConnectorSource> sources, string prompt, out Connector connector)
        {
            // The filter admits only references whose key is in the face map, so the picked
            // reference always maps back to a connector through the same key.
            Dictionary<string, Connector> connectors = MapConnectorsByFace(sources, uiDocument);
            var filter = new PredicateSelectionFilter();
            filter.ReferenceFilter = (reference, point) => connectors.ContainsKey(ConnectorReferences.GetKey(uiDocument.Document, reference));
            connector = null;
            if (SelectionFilterExtensions.TryPickReference(filter, uiDocument, (ObjectType)ConstantTable.GetInt32(16372), prompt, out Reference picked, ConstantTable.GetInt32(16376) != 0))
            {
                return connectors.TryGetValue(ConnectorReferences.GetKey(uiDocument.Document, picked), out connector);
            }
            return ConstantTable.GetInt32(16380) != 0;
        }

        /// <summary>
        /// The allowed categories come from the selection configuration for the document. A null
        /// excludedIds excludes nothing.
        /// </summary>
        protected bool TryPickElementConnector(UIDocument uiDocument, Connector startConnector, string prompt, out Connector connector, HashSet<ElementId> excludedIds = null)
        {
            Connector pickedConnector = null;
            ValueHolder111.Invoke(SingletonHolder0811.Call(), uiDocument.Document)
                .GetSelectionFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)ConstantTable.GetInt32(16384), out alleBex.Core.Revit.SelectionFilter.SelectionFilter categoryFilter);
            HashSet<BuiltInCategory> categories = CollectionHelper.ToHashSet(categoryFilter.GetBuiltInCategories());

            var filter = new PredicateSelectionFilter();
            // pickedConnector is a captured local that the filter overwrites each time it accepts
            // a hovered reference. The result therefore comes from this side effect, not from the
            // picked Reference.
            filter.ReferenceFilter = (reference, point) => IsPickableConnector(uiDocument, categories, excludedIds, startConnector, reference, point, ref pickedConnector);
            if (!SelectionFilterExtensions.TryPickReference(filter, uiDocument, (ObjectType)ConstantTable.GetInt32(16388), prompt, out Reference picked, ConstantTable.GetInt32(16392) != 0))
            {
                connector = null;
                return ConstantTable.GetInt32(16396) != 0;
            }
            connector = pickedConnector;
            return ConstantTable.GetInt32(16400) != 0;
        }

        /// <summary>
        /// A reference is pickable when its element is of an allowed category, is not excluded,
        /// and has a connector there that the start connector can join; that connector is kept.
        /// </summary>
        private static bool IsPickableConnector(UIDocument uiDocument, HashSet<BuiltInCategory> categories, HashSet<ElementId> excludedIds, Connector startConnector, Reference reference, XYZ point, ref Connector pickedConnector)
        {
            Element element = uiDocument.Document.GetElement(reference);
            // Elements without a category, outside the allowed categories or listed in excludedIds
            // are rejected before any connector lookup.
            if (element?.Category == null || !categories.Contains(RevitExtensions.GetBuiltInCategory(element.Category)) || (excludedIds != null && excludedIds.Contains(element.Id)))
                return false;
            Connector connector = GetConnectorAtReference(uiDocument, element, reference);
            if (connector == null || !AreConnectable(startConnector, connector))
                return false;
            // Assigned only on acceptance, so rejected hovers never overwrite a connector accepted
            // earlier.
            pickedConnector = connector;
            return true;
        }

        internal static Connector GetConnectorAtReference(UIDocument uiDocument, Element element, Reference reference)
        {
            // A null element, or one for which Sentinel054 gives the tested value, yields null
            // without building the face map.
            if (element == null
                    ? ConstantTable.GetInt32(16404) != 0
                    : (Sentinel054.Call(element) ? 1 : 0) == ConstantTable.GetInt32(16408))
                return null;

            // The whole face map for the element is rebuilt on every call, and this runs for each
            // hovered reference during picking.
            Dictionary<string, Connector> connectors = MapConnectorsByFace(element, uiDocument);
            string key = ConnectorReferences.GetKey(uiDocument.Document, reference);
            if (!connectors.TryGetValue(key, out Connector connector))
                return null;
            return connector;
        }

        /// <summary>
        /// Returns a fixed result when the domains differ or AreCompatible rejects the pair.
        /// Otherwise the connector shape, offset by a table value, selects one of four fixed
        /// results; any other shape throws.
        /// </summary>
        protected bool IsProfileMatch(Connector connector1, Connector connector2)
        {
            if (connector1.Domain != connector2.Domain || !AreCompatible(connector1, connector2))
                return ConstantTable.GetInt32(16412) != 0;

            switch ((int)connector1.Shape - ConstantTable.GetInt32(16416))
            {
                case 0:
                    return ConstantTable.GetInt32(16420) != 0;
                case 1:
                    return ConstantTable.GetInt32(16424) != 0;
                case 2:
                    return ConstantTable.GetInt32(16428) != 0;
                case 3:
                    return ConstantTable.GetInt32(16432) != 0;
                default:
                    throw ValueHolder018.Call();
            }
        }

        /// <summary>
        /// Hook for derived commands; the base returns one table-given value for every pair.
        /// </summary>
        protected virtual bool AreCompatible(Connector connector1, Connector connector2)
        {
            return ConstantTable.GetInt32(16436) != 0;
        }

        /// <summary>
        /// Connectors are aligned when one's BasisZ points opposite the other's, within the table
        /// tolerance. For example, (0,0,1) against (0,0,-1) passes.
        /// </summary>
        protected static bool IsAligned(Connector connector1, Connector connector2)
        {
            return RevitExtensions.IsCodirectional(connector1.CoordinateSystem.BasisZ, -connector2.CoordinateSystem.BasisZ, ConstantTable.GetDouble(16440));
        }

        protected bool ConnectFabricationPart(Connector originConnector, Connector targetConnector, Document document)
        {
            // Passes InternalName as the command name shown in any error message box.
            return ConnectFabricationPart(originConnector, targetConnector, document, InternalName);
        }

        /// <summary>
        /// Moves the origin connector's owner so that originConnector lands on targetConnector. A
        /// null connector or a failed CanConnectTo check returns early. The branch depends on the
        /// owner type: MEPCurve, FabricationPart, or anything else.
        /// </summary>
        internal static bool ConnectFabricationPart(Connector originConnector, Connector targetConnector, Document document, string commandName)
        {
            if (originConnector == null || targetConnector == null)
                return ConstantTable.GetInt32(16448) != 0;
            if (!RevitExtensions.CanConnectTo(originConnector, targetConnector))
                return ConstantTable.GetInt32(16452) != 0;

            Element owner = originConnector.Owner;
            MEPCurve curve = owner as MEPCurve;
            if (curve != null)
            {
                // Curves are moved only when the connector gap is not almost equal to the table
                // value. A missing location curve, or a valid id from ObjectHolder117, logs an
                // error and stops without moving.
                if (!NumericExtensions.IsAlmostEqualTo(targetConnector.Origin.DistanceTo(originConnector.Origin), ConstantTable.GetDouble(16456), null))
                {
                    var location = curve.Location as LocationCurve;
                    if (location == null || RevitExtensions.IsValid(ObjectHolder117.Invoke(owner)))
                    {
                        Logger.Error(SingletonHolder812.Call(), Sentinel103.Call());
                        return ConstantTable.GetInt32(16464) != 0;
                    }
                    location.Move(targetConnector.Origin - originConnector.Origin);
                    // Regenerate refreshes connector positions after the move, before later code
                    // reads them.
                    document.Regenerate();
                }
            }
            else if (owner is FabricationPart part)
            {
                // Target is projected onto the axis through originConnector along its BasisZ. With
                // the target 2 units straight ahead, Distance is about 0 and Parameter is 2. Only
                // when all five conditions hold does ScopeManager.Invoke use that parameter;
                // otherwise the whole part is translated.
                Line axis = Line.CreateUnbound(originConnector.Origin, originConnector.CoordinateSystem.BasisZ);
                ElementId partId = part.Id;
                IntersectionResult projection = axis.Project(targetConnector.Origin);
                if (NumericExtensions.IsAlmostEqualTo(projection.Distance, ConstantTable.GetDouble(16468), null)
                    && SingletonHolder804.Invoke(part)
                    && SingletonHolder593.Invoke(part, originConnector)
                    && !RevitExtensions.IsValid(ObjectHolder117.Invoke(owner))
                    && !NumericExtensions.IsAlmostEqualTo(projection.Parameter, ConstantTable.GetDouble(16476), null))
                {
                    ScopeManager.Invoke(part, originConnector, projection.Parameter, ConstantTable.GetInt32(16484) != 0);
                }
                else
                {
                    ElementTransformUtils.MoveElement(document, partId, targetConnector.Origin - originConnector.Origin);
                }
                document.Regenerate();

                var targetPart = targetConnector.Owner as FabricationPart;
                if (targetPart != null)
                {
                    // serviceId is read once, so every connected part is tested against the origin
                    // part's InstanceHolder047 value before any InstanceHolder1233 call runs.
                    int serviceId = InstanceHolder047.Invoke(part);
                    try
                    {
                        QueryHelpers.ForEach(
                            HolderItemType.CollectConnected(part, ConstantTable.GetInt32(16488) != 0,
                                    element => element is FabricationPart fabricationPart
                                        ? InstanceHolder047.Invoke(fabricationPart) == serviceId
                                        : ConstantTable.GetInt32(73168) != 0)
                                .ElementIds
                                .Select(id => document.GetElement(id))
                                .OfType<FabricationPart>(),
                            connected => InstanceHolder1233.Invoke(connected, InstanceHolder047.Invoke(targetPart)));
                    }
                    catch
                    {
                        // Any exception from the service update is swallowed after this
                        // suppressible message box, and the method goes on to its normal return.
                        SuppressibleMessageBox.ShowSuppressibleMessage(
                            null,
                            commandName,
                            string.Format(InstanceHolder0310.Call(), ResourceSource.ProductName),
                            string.Format(InstanceHolder0764.Call(), commandName),
                            null,
                            null,
                            ConstantTable.GetInt32(16492) != 0,
                            (SuppressibleMessageBox.MessageIconKind)ConstantTable.GetInt32(16496));
                    }
                }
            }
            else
            {
                // Other owner types are simply translated by the connector offset.
                XYZ offset = targetConnector.Origin - originConnector.Origin;
                ElementTransformUtils.MoveElement(document, owner.Id, offset);
                document.Regenerate();
            }
            return ConstantTable.GetInt32(16500) != 0;
        }

        /// <summary>
        /// The answer depends only on each owner's built-in category, checked through nested table
        /// comparisons. It is true as soon as any one connector passes.
        /// </summary>
        internal static bool HasUnconnectedEnd(Connector[] connectors)
        {
            return connectors.Any(connector =>
            {
                int category = (int)RevitExtensions.GetBuiltInCategory(connector.Owner);
                return (category == ConstantTable.GetInt32(73148)
                           ? ConstantTable.GetInt32(73160)
                           : ((category == ConstantTable.GetInt32(73152) ? 1 : 0) == ConstantTable.GetInt32(73156) ? 1 : 0))
                       == ConstantTable.GetInt32(73164);
            });
        }
    }
}
