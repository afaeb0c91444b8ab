/*
 * Computes a numeric size for a Revit element by branching on its built-in category, then reading
 * a size parameter, a fabrication-part parameter or a connector's nominal size. Category codes,
 * parameter ids, connector slots and flags all come from ConstantTable, so the branches are driven
 * by table values rather than literal enums. GetConnectorSize can also match a connector's size
 * against the conduit size sets of the element's document. GetParameterSize handles a narrower set
 * of categories and calls GetConnectorSize when it finds no parameter. Both add a final addend
 * that is scaled by the element's length when inRealWorldFt is set.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// Given a mechanical element, get its size from its size parameters or its connectors.
        /// </summary>
        /// <param name="element">An element to be processed.</param>
        /// <returns>Size of the element.</returns>
        public static double GetConnectorSize(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
        {
            // The matcher is bound to the element before any early return, because its
            // MatchesParameterValue filter reads TargetElement later in the conduit size lookup.
            ConduitSizeMatcher matcher = new ConduitSizeMatcher();
            matcher.TargetElement = element;
            // The caller's throwException argument is replaced here, so whether an unrecognized
            // category throws depends on this table value.
            throwException = ConstantTable.ReadInt32(40636) != 0;

            // A null element returns the default when a table flag is set; otherwise the result of
            // Sentinel054 is turned into 0 or 1 and compared with a table value.
            if (element == null
                    ? ConstantTable.ReadInt32(40640) != 0
                    : (Sentinel054.Invoke(element) ? 1 : 0) == ConstantTable.ReadInt32(40644))
                return defaultToReturn;

            BuiltInCategory builtInCategory = GetCategory(element);
            // The parameter starts as SharedParameterHolder.SharedParameter rather than null, so
            // the fallback lookup near the end runs only if this and every branch leave it null.
            Parameter parameter = SharedParameterHolder.SharedParameter;
            BuiltInParameter builtInParameter = (BuiltInParameter)ConstantTable.ReadInt32(40648);
            ConduitSizeFilter sizeFilter = new ConduitSizeFilter();

            int code = (int)builtInCategory;
            // Several categories are tested as baseCode plus 2, 4 or 6, so changing the table
            // entry for baseCode moves all of those branches together.
            int baseCode = ConstantTable.ReadInt32(40668);
            bool recognized = true;
            bool useConnector = false;
            bool useFlex = false;

            if (code == ConstantTable.ReadInt32(40660))
            {
                builtInParameter = (BuiltInParameter)(useAlternate ? ConstantTable.ReadInt32(40708) : ConstantTable.ReadInt32(40704));
            }
            else if (code == ConstantTable.ReadInt32(40664))
            {
                // For a fabrication part that FeatureToggle rejects, the size comes from the first
                // of two built-in parameters that DualHolder54 finds; a part it accepts is sized
                // from its connector instead.
                FabricationPart fabricationPart = FabricationLookup.Resolve(element);
                if (fabricationPart != null && !FeatureToggle.Apply(fabricationPart))
                {
                    parameter = DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40696)) ??
                                DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40700));
                }
                else
                {
                    fabricationPart = FabricationLookup.Resolve(element);
                    if (fabricationPart != null && FeatureToggle.Apply(fabricationPart))
                        useConnector = true;
                    else
                        recognized = false;
                }
            }
            else if (code == baseCode)
            {
                builtInParameter = (BuiltInParameter)(useAlternate ? ConstantTable.ReadInt32(40736) : ConstantTable.ReadInt32(40732));
            }
            else if (code == baseCode + 2)
            {
                builtInParameter = (BuiltInParameter)ConstantTable.ReadInt32(40728);
            }
            else if (code == baseCode + 4 || code == ConstantTable.ReadInt32(40680))
            {
                useFlex = true;
            }
            else if (code == baseCode + 6 || code == ConstantTable.ReadInt32(40688))
            {
                useConnector = true;
            }
            else if (code == ConstantTable.ReadInt32(40672) || code == ConstantTable.ReadInt32(40684))
            {
                builtInParameter = (BuiltInParameter)(useAlternate ? ConstantTable.ReadInt32(40724) : ConstantTable.ReadInt32(40720));
            }
            else if (code == ConstantTable.ReadInt32(40692))
            {
                parameter = DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40712)) ??
                            DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40716));
            }
            else
            {
                recognized = false;
            }

            // Unrecognized categories either throw an exception built from the category and two
            // table strings, or return the default unchanged.
            if (!recognized)
            {
                if (throwException)
                    throw InstanceHolder1174.Invoke(InstanceHolder12015.Invoke(ParameterIds.ReadString(172995), builtInCategory, ParameterIds.ReadString(173072)));

                return defaultToReturn;
            }

            if (useConnector)
            {
                // The connector filter is a table-sized array with two slots set to connector
                // types, and GetConnectors uses it to select connectors.
                ConnectorType[] connectorTypes = ConnectorTypeArrayFactory.CreateArray(ConstantTable.ReadInt32(40740));
                connectorTypes[ConstantTable.ReadInt32(40744)] = (ConnectorType)ConstantTable.ReadInt32(40748);
                connectorTypes[ConstantTable.ReadInt32(40752)] = (ConnectorType)ConstantTable.ReadInt32(40756);

                Connector connector = GetConnectors(element, connectorTypes).FirstOrDefault();
                if (connector != null)
                {
                    // If the first connector is linked to another connector, the linked one's
                    // nominal diameter is used instead of its own, so a part takes the size of
                    // what it connects to.
                    Connector connected = FindConnectedConnector(connector);
                    // This value goes into defaultToReturn, which the final return uses only when
                    // no parameter was found.
                    defaultToReturn = connected == null ? GetNominalDiameter(connector) : GetNominalDiameter(connected);
                }
            }
            else if (useFlex)
            {
                ConnectorType[] connectorTypes = ConnectorTypeArrayFactory.CreateArray(ConstantTable.ReadInt32(40760));
                connectorTypes[ConstantTable.ReadInt32(40764)] = (ConnectorType)ConstantTable.ReadInt32(40768);
                connectorTypes[ConstantTable.ReadInt32(40772)] = (ConnectorType)ConstantTable.ReadInt32(40776);

                // Ordering by direction code and then by index makes the choice among several
                // matching connectors deterministic.
                Connector connector = GetConnectors(element, connectorTypes)
                    .OrderBy(x => DelegateCache.Instance.GetConnectorDirectionCode(x))
                    .ThenBy(x => DelegateCache.Instance.GetConnectorIndex(x))
                    .FirstOrDefault();

                // MinDistance holds the connector size that IsWithinSizeRange tests each conduit
                // size against; with no connector it holds the caller's default.
                sizeFilter.MinDistance = connector == null ? defaultToReturn : GetNominalDiameter(connector);

                if (useAlternate)
                {
                    // With useAlternate set, the raw connector size is returned as found, without
                    // the conduit size table lookup.
                    defaultToReturn = sizeFilter.MinDistance;
                }
                else if ((int)GetCategory(element) == ConstantTable.ReadInt32(40780))
                {
                    // The conduit size lookup runs only for the one category this table code
                    // names, and it reads the size sets of the element's document.
                    sizeFilter.SourceDocument = InstanceHolder216.Apply(element);

                    // Size sets whose pairs pass the matcher are flattened into their sizes, and
                    // the first size that IsWithinSizeRange accepts is kept.
                    ConduitSize conduitSize = ((IEnumerable<KeyValuePair<string, ConduitSizes>>)RotorHub.Invoke(sizeFilter.SourceDocument))
                        .Where(matcher.MatchesParameterValue)
                        .SelectMany(pair => DelegateCache.Instance.GetConduitSizes(pair))
                        .FirstOrDefault(sizeFilter.IsWithinSizeRange);

                    if (conduitSize != null)
                        defaultToReturn = SingletonHolder05.Apply(conduitSize);
                    else
                        TryGetParameter(element, ParameterIds.ReadString(172946), out parameter,
                            (Asti.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.ReadInt32(40784));
                }
            }

            // A table value marks builtInParameter as unset, and in that case no fallback lookup
            // is made.
            if (parameter == null && (int)builtInParameter != ConstantTable.ReadInt32(40788))
                parameter = DualHolder54.Apply(element, builtInParameter);

            // The result is the parameter value, or else the connector or default value, plus a
            // table addend; when inRealWorldFt is set the addend is GetLength times a table
            // factor.
            return (parameter != null ? InstanceHolder1083.Invoke(parameter) : defaultToReturn) +
                   (inRealWorldFt ? GetLength(element) * ConstantTable.ReadDouble(40800) : ConstantTable.ReadDouble(40792));
        }

        /// <summary>
        /// Given a mechanical element, get its size from its size parameters, falling back to its connectors.
        /// </summary>
        /// <param name="element">An element to be processed.</param>
        /// <returns>Size of the element.</returns>
        public static double GetParameterSize(this Element element, bool useAlternate = false, bool inRealWorldFt = false, double defaultToReturn = 0, bool throwException = true)
        {
            // As in GetConnectorSize, the throwException argument is replaced by a table flag.
            throwException = ConstantTable.ReadInt32(40808) != 0;

            if (element != null
                    ? (Sentinel054.Invoke(element) ? 1 : 0) == ConstantTable.ReadInt32(40816)
                    : ConstantTable.ReadInt32(40812) != 0)
                return defaultToReturn;

            BuiltInCategory builtInCategory = GetCategory(element);
            Parameter parameter = SharedParameterHolder.SharedParameter;
            BuiltInParameter builtInParameter = (BuiltInParameter)ConstantTable.ReadInt32(40820);
            // fromConnector starts from a table byte and can be reset once a connector is found,
            // which decides whether the parameter fallback below runs.
            bool fromConnector = (byte)ConstantTable.ReadInt32(40824) != 0;

            int code = (int)builtInCategory;
            int baseCode = ConstantTable.ReadInt32(40840);
            bool recognized = true;
            bool useConnector = false;

            // These categories need no special handling and go straight to the fallback. The
            // unsigned compare accepts a code range in one test: with a lower bound of 10 and a
            // span of 3, codes 10 to 13 pass, while 9 wraps to a huge unsigned value and fails.
            if (code == ConstantTable.ReadInt32(40832) || code == baseCode || code == baseCode + 4 ||
                (uint)(code - ConstantTable.ReadInt32(40848)) <= (uint)ConstantTable.ReadInt32(40852) ||
                code == ConstantTable.ReadInt32(40856))
            {
            }
            else if (code == ConstantTable.ReadInt32(40836))
            {
                FabricationPart fabricationPart = FabricationLookup.Resolve(element);
                // The fabrication handling matches GetConnectorSize but reads a different pair of
                // built-in parameters.
                if (fabricationPart != null && !FeatureToggle.Apply(fabricationPart))
                {
                    parameter = DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40868)) ??
                                DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40872));
                }
                else
                {
                    fabricationPart = FabricationLookup.Resolve(element);
                    if (fabricationPart != null && FeatureToggle.Apply(fabricationPart))
                        useConnector = true;
                    else
                        recognized = false;
                }
            }
            else if (code == baseCode + 2)
            {
                builtInParameter = (BuiltInParameter)ConstantTable.ReadInt32(40884);
            }
            else if (code == baseCode + 6 || code == ConstantTable.ReadInt32(40860))
            {
                useConnector = true;
            }
            else if (code == ConstantTable.ReadInt32(40864))
            {
                parameter = DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40876)) ??
                            DualHolder54.Apply(element, (BuiltInParameter)ConstantTable.ReadInt32(40880));
            }
            else
            {
                recognized = false;
            }

            if (!recognized)
            {
                if (throwException)
                    throw InstanceHolder1174.Invoke(InstanceHolder12015.Invoke(ParameterIds.ReadString(172995), builtInCategory, ParameterIds.ReadString(173095)));

                return defaultToReturn;
            }

            if (useConnector)
            {
                ConnectorType[] connectorTypes = ConnectorTypeArrayFactory.CreateArray(ConstantTable.ReadInt32(40888));
                connectorTypes[ConstantTable.ReadInt32(40892)] = (ConnectorType)ConstantTable.ReadInt32(40896);
                connectorTypes[ConstantTable.ReadInt32(40900)] = (ConnectorType)ConstantTable.ReadInt32(40904);

                Connector connector = GetConnectors(element, connectorTypes).FirstOrDefault();
                if (connector != null)
                {
                    fromConnector = (byte)ConstantTable.ReadInt32(40908) != 0;
                    Connector connected = FindConnectedConnector(connector);
                    // Here the nominal size is used rather than the nominal diameter, and the
                    // linked connector again takes priority over the element's own.
                    defaultToReturn = connected == null ? GetNominalSize(connector) : GetNominalSize(connected);
                }
            }

            // The fallback is skipped when the size came from a connector or a parameter was
            // already found.
            if (!fromConnector && parameter == null)
            {
                // When builtInParameter is still the unset marker, sizing is passed to
                // GetConnectorSize with the current default, which may already hold a connector
                // value, and with a table-chosen throw flag.
                if ((int)builtInParameter == ConstantTable.ReadInt32(40912))
                    return GetConnectorSize(element, useAlternate, inRealWorldFt, defaultToReturn, ConstantTable.ReadInt32(40916) != 0);

                parameter = DualHolder54.Apply(element, builtInParameter);
            }

            // The same composition as in GetConnectorSize, but with its own table entries for the
            // addend and the length factor.
            return (parameter != null ? InstanceHolder1083.Invoke(parameter) : defaultToReturn) +
                   (inRealWorldFt ? GetLength(element) * ConstantTable.ReadDouble(40928) : ConstantTable.ReadDouble(40920));
        }
    }
}
