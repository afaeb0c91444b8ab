/*
 * Extension methods for Revit connectors and documents. Connector helpers find a connector's
 * partner and its owner, look connectors up by Id or by a text key, read sizes by profile and test
 * whether two connectors have matching sizes. Document helpers read title and path facts, run an
 * action inside a Transaction or SubTransaction, and build element collectors. Several results and
 * separators come from IntConstants and ParameterIds rather than literals, so each method's exact
 * outcome depends on those tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        public static void DisconnectConnector(this Connector connector)
        {
            // Does nothing when FindConnectedConnector finds no partner, so it can be called on a
            // connector that is already free.
            var conn = FindConnectedConnector(connector);
            if (conn is null)
                return;
            
            connector.DisconnectFrom(conn);
        }

        public static Element GetConnectedElement(this Connector connector)
        {
            var conn = FindConnectedConnector(connector);
            
            return conn?.Owner;
        }

        /// <summary>
        /// Wraps GetConnectedElement; the result is true only when a partner connector with a
        /// non-null Owner was found.
        /// </summary>
        public static bool TryGetConnectedElement(this Connector connector, out Element owner)
        {
            owner = connector.GetConnectedElement();
            return owner is not null;
        }

        public static Connector GetConnectorById(this Element element, int id)
        {
            // Searches what GetConnectors yields for an empty type array and takes the first
            // connector with the given Id; returns null when none matches.
            return GetConnectors(element, Array.Empty<ConnectorType>()).FirstOrDefault(x => x.Id == id);
        }

        public static double GetNominalDiameter(this Connector connector)
        {
            // Round connectors give a radius scaled by a constant, and oval or rectangular ones
            // give their Width. Any other profile throws ArgumentOutOfRangeException.
            var prof = connector.ProfileType;
            switch (prof)
            {
                case ConnectorProfileType.Round:
                    return connector.Radius * IntConstants.ReadDouble(40380);
                
                case ConnectorProfileType.Oval:
                case ConnectorProfileType.Rectangular:
                    return connector.Width;
                
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        public static double GetNominalSize(this Connector connector)
        {
            var prof = connector.ProfileType;
            // Pairs with GetNominalDiameter: for a rectangular connector 0.5 wide and 0.25 high,
            // GetNominalDiameter gives 0.5 and this gives 0.25. Round connectors give the same
            // value from both.
            switch (prof)
            {
                case ConnectorProfileType.Round:
                    return connector.GetNominalDiameter();
                
                case ConnectorProfileType.Oval:
                case ConnectorProfileType.Rectangular:
                    return connector.Height;
                
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static bool IsCompatibleWith(this Connector c1, Connector c2)
        {
            double? dia = default;
            // Connectors with different profiles never have their sizes compared; the answer is a
            // configured flag.
            if (c1.ProfileType != c2.ProfileType)
                return IntConstants.ReadInt32(40388) != 0;
            switch (c1.ProfileType)
            {
                case ConnectorProfileType.Round:
                    var radius1 = c1.Radius;
                    var radius2 = c2.Radius;
                    // dia is reset before every IsAlmostEqualTo call, so no comparison receives a value
                    // left over from an earlier one.
                    NullableDoubleResetter.ResetToDefault(ref dia);
                    return NumericExtensions.IsAlmostEqualTo(radius1, radius2, dia);

                case ConnectorProfileType.Rectangular:
                case ConnectorProfileType.Oval:
                    // The absolute dot product of the two X axes shows how close to parallel the
                    // axes are, whichever way they point. It decides whether width is matched
                    // against width or against the other connector's height.
                    var alignment = Math.Abs(c1.CoordinateSystem.BasisX.DotProduct(c2.CoordinateSystem.BasisX));
                    // The tests are negated, so an alignment outside the range from the first
                    // constant to the third minus the second falls into the same-axis comparison.
                    // So does a NaN alignment.
                    if (!(alignment >= IntConstants.ReadDouble(40400)) ||
                        !(alignment + IntConstants.ReadDouble(40408) <= IntConstants.ReadDouble(40416)))
                    {
                        var width1 = c1.Width;
                        var width2 = c2.Width;
                        NullableDoubleResetter.ResetToDefault(ref dia);
                        if (NumericExtensions.IsAlmostEqualTo(width1, width2, dia))
                        {
                            var height1 = c1.Height;
                            var height2 = c2.Height;
                            NullableDoubleResetter.ResetToDefault(ref dia);
                            return NumericExtensions.IsAlmostEqualTo(height1, height2, dia);
                        }
                        return IntConstants.ReadInt32(40424) != 0;
                    }

                    // In the aligned range the sections are compared crosswise, width of one
                    // against height of the other, then height against width.
                    var firstWidth = c1.Width;
                    var secondHeight = c2.Height;
                    NullableDoubleResetter.ResetToDefault(ref dia);
                    if (NumericExtensions.IsAlmostEqualTo(firstWidth, secondHeight, dia))
                    {
                        var firstHeight = c1.Height;
                        var secondWidth = c2.Width;
                        NullableDoubleResetter.ResetToDefault(ref dia);
                        return NumericExtensions.IsAlmostEqualTo(firstHeight, secondWidth, dia);
                    }
                    return IntConstants.ReadInt32(40428) != 0;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static string GetDescription(this Connector con)
        {
            if (con is null)
                return null;

            // Builds a key from the owner's UniqueId, a one-character separator and the connector
            // Id. Throws if the connector has no Owner.
            return string.Format(ParameterIds.ReadString(57781), con.Owner.UniqueId, (char)IntConstants.ReadInt32(40432), con.Id);
        }

        public static Connector FindConnectorByKey(this Document doc, string key)
        {
            if (StringExtensions.IsNullOrEmpty(key))
                return null;

            // Splits on a single separator character held in a one-element array.
            var separators = CharArrayFactory.CreateArray(IntConstants.ReadInt32(40436));
            separators[IntConstants.ReadInt32(40440)] = (char)IntConstants.ReadInt32(40444);
            string[] ids = key.Split(separators);
            // Fetches the owner by the UniqueId-style string in one part of the split. A key with
            // too few parts throws IndexOutOfRangeException, and a non-numeric Id part makes
            // int.Parse throw FormatException.
            var owner = doc.GetElement(ids[IntConstants.ReadInt32(40448)]);
            if (owner is null)
                return null;
            var con = GetConnectorById(owner, int.Parse(ids[IntConstants.ReadInt32(40452)]));
            
            return con;
        }

        public static bool HasMatchingConnectedId(this Connector con)
        {
            // True when this connector is the one FindFirstConnector picks from its owner.
            int id = con.Id;
            Connector first = FindFirstConnector(con.Owner);
            int? firstId;
            if (first is null)
            {
                // With no such connector, firstId comes from NullableIntReset. The lifted
                // comparison is false whenever firstId holds no value.
                int? none = default;
                NullableIntReset.ResetValue(ref none);
                firstId = none;
            }
            else
            {
                firstId = first.Id;
            }
            return id == firstId;
        }

        public static bool IsPointInDirection(this Connector con, XYZ point)
        {
            // Dots the direction from the connector origin to the point with the connector's Z
            // axis, and compares the result against a threshold constant.
            return GetDirectionTo(con.Origin, point).DotProduct(con.CoordinateSystem.BasisZ) > IntConstants.ReadDouble(40456);
        }

        public static string GetTitleOrEmpty(this Document doc)
        {
            // A null document or title becomes an empty string, and the extension is stripped from
            // the title.
            var title = doc?.Title ?? "";
            return Path.GetFileNameWithoutExtension(title);
        }

        public static bool HasOwnedWorksets(this Document doc, bool isUfd = false)
        {
            if (doc is not null)
            {
                // Only non-family documents with a saved path reach the name test. Null or family
                // documents return a configured flag.
                if (!doc.IsFamilyDocument)
                {
                    var name = Path.GetFileNameWithoutExtension(Path.GetFileName(doc.PathName) ?? "");
                    var candidates = StringArrayFactory.CreateArray(IntConstants.ReadInt32(40464));
                    candidates[IntConstants.ReadInt32(40468)] = ParameterIds.ReadString(172921);
                    // The second candidate name is filled in only when isUfd is set.
                    candidates[IntConstants.ReadInt32(40472)] = isUfd ? ParameterIds.ReadString(172930) : "";
                    return ConnectorListUtil.IsAnyOf<string>(name, candidates);
                }
            }
            return IntConstants.ReadInt32(40476) != 0;
        }

        public static bool IsProjectFile(this Document doc)
        {
            // The suffix and the StringComparison mode both come from lookup tables. A null
            // document or PathName throws.
            return doc.PathName.EndsWith(ParameterIds.ReadString(172937), (StringComparison)IntConstants.ReadInt32(40480));
        }
 
        public static void RunInTransaction(this Document doc, string transactionName, Action action)
        {
            // A modifiable document already has an open transaction, and Revit refuses to start a
            // second one. The action therefore runs directly inside the caller's transaction.
            if (doc.IsModifiable)
            {
                action?.Invoke();
            }
            else
            {
                Transaction trans = new Transaction(doc, transactionName);
                try
                {
                    trans.Start();
                    // If the action throws, Commit is skipped and the started transaction is
                    // disposed uncommitted; the exception still propagates.
                    action?.Invoke();
                    trans.Commit();
                }
                finally
                {
                    trans?.Dispose();
                }
            }
        }
        
        public static bool TryRunInTransaction(this Document doc, string transactionName, Func<bool> action)
        {
            if (doc.IsModifiable)
            {
                // Inside an open transaction a SubTransaction is used instead, so the change can
                // be dropped without ending the caller's transaction.
                SubTransaction subTrans = new SubTransaction(doc);
                try
                {
                    subTrans.Start();
                    // The action's return value is the commit decision. When it returns false,
                    // nothing is committed and control falls through to the final return.
                    if (action())
                    {
                        subTrans.Commit();
                        return IntConstants.ReadInt32(40484) != 0;
                    }
                }
                finally
                {
                    subTrans?.Dispose();
                }
            }
            else
            {
                Transaction trans = new Transaction(doc, transactionName);
                try
                {
                    trans.Start();
                    if (action())
                    {
                        trans.Commit();
                        return IntConstants.ReadInt32(40488) != 0;
                    }
                }
                finally
                {
                    trans?.Dispose();
                }
            }
            // Reached only when the action declined; the caller gets this flag rather than the
            // commit flag.
            return IntConstants.ReadInt32(40492) != 0;
        }
 
        public static FilteredElementCollector CollectElements(this Document doc, ElementId id = null,
            ICollection<ElementId> idList = null)
        {
            // An id list, when given, takes priority and the id argument is ignored.
            if ( idList is null)
                    return id != ElementIdCache.Id && id != ElementId.InvalidElementId
                        ? new FilteredElementCollector(doc, id)
                        : new FilteredElementCollector(doc);
            
            return new FilteredElementCollector(doc,idList);
        }
    }
}
