/*
 * Creates a hanger family instance for a placement run and drives its instance parameters from the
 * run geometry and the hanger settings. As overrides of HangerPlacementBase, SelectHanger creates
 * the instance, ComputeRodLayout writes its length, rod spacings, strut flags and hardware flags,
 * PlaceRods writes each rod's offset and attachment, and FinalizeHanger writes a formatted length
 * for single-rod hangers. Every parameter write in the class targets the element returned by
 * InstanceHolder212 for this object. The settings object from InstanceHolder0964 feeds the symbol,
 * strut, size and length choices. The (index, point) array from SingletonHolder0133 feeds the
 * length and direction math. SingleRodFlag switches between plain parameter names and names built
 * per rod index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.Creation;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    /// <summary>
    /// Holds no fields of its own; all shared state is read through holder calls on this object, so
    /// repeated reads such as InstanceHolder0964.Invoke(this) are expected to yield the same
    /// settings object within one placement.
    /// </summary>
    internal class FamilyTrapezeHanger : HangerPlacementBase
    {
        public FamilyTrapezeHanger()
        {
        }

        /// <summary>
        /// Reads the element from InstanceHolder212 through FamilyInstanceTryCast. GetRodCandidates
        /// is its only reader here and passes the result straight to InstanceHolder207 to get the
        /// sub-component ids.
        /// </summary>
        Autodesk.Revit.DB.FamilyInstance HostInstance
        {
            get
            {
                return
                    FamilyInstanceTryCast.TryCast
                    (
                        InstanceHolder212.Invoke(this)
                    );
            }
        }

        /// <summary>
        /// Reports a family name only when no matching symbol exists, or when the settings value
        /// and state checks below pass. Whether each branch reports true or false comes from a
        /// ConstantTable entry, not from whether a name was built, so changing those entries
        /// changes what callers treat as success.
        /// </summary>
        internal override bool TryGetFamilyName(out string familyName)
        {
            // Reset first so that any path which assigns nothing, including the final return,
            // hands back null.
            familyName = null;
            // Uses the same symbol lookup as SelectHanger, so this branch covers exactly the cases
            // where SelectHanger would start without a symbol from the settings name or rod-count
            // match.
            if (GetFamilySymbol() == null)
            {
                // The result of SharedHolder63 for the settings decides between a name that varies
                // with RodCount and a fixed one.
                if
                (
                    SharedHolder63.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
                {
                    // InstanceHolder586 combines the text from InstanceHolder716 with RodCount, so
                    // hangers with different rod counts get different names; Holder104 then takes
                    // that text together with string 4664 and the value from ObjectHolder119.
                    familyName =
                    Holder104.Invoke
                    (
                        InstanceHolder586.Invoke
                        (
                            InstanceHolder716.Invoke(),
                            RodCount
                        ),
                        ParameterIds.GetString
                        (
                            4664
                        ),
                        ObjectHolder119.Invoke()
                    );
                    // The return value for this branch is fixed by entry 34864, independent of the
                    // name text.
                    return ConstantTable.GetInt
                    (
                        34864
                    ) != 0;
                }
                // Same construction as the branch above, but starting from Holder0172's text with
                // no rod count in it, so every rod count gets the same name.
                familyName =
                Holder104.Invoke
                (
                    Holder0172.Invoke(),
                    ParameterIds.GetString
                    (
                        4664
                    ),
                    ObjectHolder119.Invoke()
                );
                // The return value for the fixed-name branch is fixed by entry 34868.
                return ConstantTable.GetInt
                (
                    34868
                ) != 0;
            }
            // A symbol was found; a name is produced only when the settings value from
            // SharedValueHolder89 is below the threshold in entry 34872. Equal or larger values
            // fall through with familyName still null.
            if
            (
                SharedValueHolder89.Call
                (
                    InstanceHolder0964.Invoke(this)
                ) < ConstantTable.GetDouble
                (
                    34872
                )
            )
            {
                // Also requires the value SingletonHolder723 gives for StateHolder53 to differ
                // from entry 34880; both tests must pass before the name is built.
                if
                (
                    (int)SingletonHolder723.Call
                    (
                        StateHolder53.Invoke(this)
                    ) != ConstantTable.GetInt
                    (
                        34880
                    )
                )
                {
                    // The name is Holder0926's text combined by InstanceHolder586 with a value
                    // that RevitExtensions.FormatValue produces from entry 34884, the
                    // DahliaCatalog result, SelfHolder80 and a flag from entry 34892.
                    familyName =
                    InstanceHolder586.Invoke
                    (
                        Holder0926.Invoke(),
                        RevitExtensions.FormatValue
                        (
                            ConstantTable.GetDouble
                            (
                                34884
                            ),
                            DahliaCatalog.Invoke(this),
                            SelfHolder80.Invoke(),
                            ConstantTable.GetInt
                            (
                                34892
                            ) != 0
                        )
                    );
                    return ConstantTable.GetInt
                    (
                        34896
                    ) != 0;
                }
            }
            // Reached when a symbol exists and either test above fails; familyName is null on this
            // path.
            return ConstantTable.GetInt
            (
                34900
            ) != 0;
        }

        /// <summary>
        /// Creates one instance of the resolved symbol at a location derived from the run and the
        /// bearers, orients it along the run direction, and returns the created element, or null
        /// when creation does not yield a valid id.
        /// </summary>
        protected override Element SelectHanger()
        {
            // Symbol comes from the settings name, or by rod-count match, or from
            // GetDefaultFamilySymbol for single-rod hangers.
            Autodesk.Revit.DB.FamilySymbol symbol = GetFamilySymbol();
            // ValueHolder012 runs on the symbol only when SentinelHolder1192 reports false, so a
            // symbol that already passes that test is left as it is.
            if (!SentinelHolder1192.Call(symbol))
            {
                ValueHolder012.Call(symbol);
            }
            // Start point and direction both come from PlacementRun; the direction is used only
            // for the orientation set on the creation data below.
            Autodesk.Revit.DB.XYZ startPoint = RunOriginHolder.Call(PlacementRun);
            Autodesk.Revit.DB.XYZ direction = StaticHolder0583.Call(PlacementRun);
            // Single-rod hangers sit at the run start point. Otherwise the start point's height is
            // replaced through WithZ by the value InstanceHolder1324 reads from the bearer point
            // chosen by entry 34904, so the instance follows that bearer rather than the run.
            Autodesk.Revit.DB.XYZ location = SingleRodFlag.Invoke(this) ? startPoint :
            RevitExtensions.WithZ
            (
                startPoint,
                InstanceHolder1324.Call
                (
                    GetBearerPoint
                    (
                        ConstantTable.GetInt
                        (
                            34904
                        )
                    )
                )
            );
            // When Holder0545 yields an object, the location is lowered by the amount
            // SingletonHolder493 gives for it; for example a value of 10 read from the location
            // and an amount of 0.5 give 9.5 as the new height.
            if (Holder0545.Invoke(this) != null)
            {
                location =
                RevitExtensions.WithZ
                (
                    location,
                    InstanceHolder1324.Call(location) -
                    SingletonHolder493.Call(Holder0545.Invoke(this))
                );
            }
            // Holder0694 receives the Holder0545 object in two argument positions, plus a
            // StructuralType cast from entry 34908; the adjusted location from above is what gets
            // placed.
            Autodesk.Revit.Creation.FamilyInstanceCreationData creationData = Holder0694.Invoke
            (
                location,
                symbol,
                Holder0545.Invoke(this),
                Holder0545.Invoke(this),
                (Autodesk.Revit.DB.Structure.StructuralType)ConstantTable.GetInt
                (
                    34908
                )
            );
            // Orientation goes onto the creation data before creation, built by DirectionHolder
            // from two values derived from the run direction, so the instance is created already
            // turned along the run.
            SharedHolder50.Call
            (
                creationData,
                DirectionHolder.Build
                (
                    SingletonHolder0973.Call(direction),
                    Holder0624.Call(direction)
                )
            );
            // A second value built from the final location and Holder20's result is attached to
            // the same creation data.
            StaticInstanceHolder086.Call
            (
                creationData,
                SingletonHolder843.Invoke
                (
                    location,
                    Holder20.Invoke()
                )
            );
            // The creation data is wrapped into a one-entry list, so at most one instance is
            // requested per call.
            Autodesk.Revit.Creation.FamilyInstanceCreationData data = creationData;
            // FirstOrDefault takes the first id the creation call returns; when the returned
            // collection is empty it yields null, and the IsValid check below decides whether any
            // element is fetched.
            Autodesk.Revit.DB.ElementId createdId =
            System.Linq.Enumerable.FirstOrDefault
            (
                StaticHolder134.Call
                (
                    SingletonHolder024.Call
                    (
                        DahliaCatalog.Invoke(this)
                    ),
                    System.Linq.Enumerable.ToList
                    (
                        CollectionHelper.ToEnumerable<Autodesk.Revit.Creation.FamilyInstanceCreationData>(data)
                    )
                )
            );
            // Only a valid id is resolved through DualHolder72 and cast to a family instance; any
            // other outcome returns null from this method.
            if
            (
                RevitExtensions.IsValid
                (
                    createdId
                )
            )
            {
                return FamilyInstanceCaster.CastToFamilyInstance
                (
                    DualHolder72.Call
                    (
                        DahliaCatalog.Invoke(this),
                        createdId
                    )
                );
            }
            return null;
        }

        /// <summary>
        /// Writes the overall length, then the spacing between consecutive bearers, then two flag
        /// sets per strut for four struts, then the hardware size flags. Strut index order is
        /// Tier1Selector, StaticHolder1075, Holder30, StaticHolder1093, the same order
        /// GetBearerPoint and GetStrutDepth use for bearer indices 0 to 3, so these mappings must
        /// change together.
        /// </summary>
        protected override void ComputeRodLayout()
        {
            double length;
            // Multi-rod hangers measure their length from the rod points; single-rod hangers take
            // the fixed length in entry 34912.
            if (!SingleRodFlag.Invoke(this))
            {
                length = ComputeLength();
            }
            else
            {
                length = ConstantTable.GetDouble
                (
                    34912
                );
            }
            // ApplyLength snaps the length to the settings increment and writes it to the length
            // parameter, so GetRodSpacing reads this value afterwards.
            double appliedLength = ApplyLength
            (
                length
            );
            // One slot per rod; each slot receives the height reading of the bearer with the same
            // index.
            double[] positions = DoubleArrayFactory.CreateDoubleArray
            (
                RodCount
            );
            // The loop start and its step come from entries 34920 and 34940.
            int index = ConstantTable.GetInt
            (
                34920
            );
            while (index < RodCount)
            {
                // GetBearerPoint sorts the bearers by this same reading, so later indices hold
                // readings at least as large as earlier ones and the differences written below are
                // not negative.
                positions[index] = InstanceHolder1324.Call
                (
                    GetBearerPoint
                    (
                        index
                    )
                );
                // Index 0 has no earlier bearer, so only later rods get a spacing parameter.
                if (index != 0)
                {
                    // The parameter name is template 153197 formatted with the rod index shifted
                    // by entry 34924. The value is this rod's reading minus the reading at the
                    // slot offset by entry 34928; for example readings 2.0 and 3.5 give a spacing
                    // of 1.5. The earlier slot must be one this loop has already filled.
                    RevitExtensions.SetParameterValue
                    (
                        InstanceHolder212.Invoke(this),
                        InstanceHolder586.Invoke
                        (
                            ParameterIds.GetString
                            (
                                153197
                            ),
                            index + ConstantTable.GetInt
                            (
                                34924
                            )
                        ),
                        positions[index] - positions[index - ConstantTable.GetInt
                        (
                            34928
                        )],
                        ConstantTable.GetInt
                        (
                            34932
                        ) != 0,
                        (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                        (
                            34936
                        )
                    );
                }
                // The step size decides which slots get filled; a step that skips slots leaves
                // them without a bearer reading.
                index += ConstantTable.GetInt
                (
                    34940
                );
            }
            // Each strut gets its StrutType flags from the parser result for its settings
            // selector; entries 34944 to 34956 give the four strut indices.
            SetStrutType
            (
                ConstantTable.GetInt
                (
                    34944
                ),
                SubtitleParser.Call
                (
                    Tier1Selector.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutType
            (
                ConstantTable.GetInt
                (
                    34948
                ),
                SubtitleParser.Call
                (
                    StaticHolder1075.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutType
            (
                ConstantTable.GetInt
                (
                    34952
                ),
                SubtitleParser.Call
                (
                    Holder30.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutType
            (
                ConstantTable.GetInt
                (
                    34956
                ),
                SubtitleParser.Call
                (
                    StaticHolder1093.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            // Same four selectors, now for strut size; entries 34960 to 34972 give the strut
            // indices.
            SetStrutSize
            (
                ConstantTable.GetInt
                (
                    34960
                ),
                StaticInstanceHolder079.Call
                (
                    Tier1Selector.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutSize
            (
                ConstantTable.GetInt
                (
                    34964
                ),
                StaticInstanceHolder079.Call
                (
                    StaticHolder1075.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutSize
            (
                ConstantTable.GetInt
                (
                    34968
                ),
                StaticInstanceHolder079.Call
                (
                    Holder30.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            SetStrutSize
            (
                ConstantTable.GetInt
                (
                    34972
                ),
                StaticInstanceHolder079.Call
                (
                    StaticHolder1093.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                )
            );
            // The same hardware size feeds GetRodDiameter, so the flags written here and the
            // diameter used for rods agree.
            SetHardwareSize
            (
                HardwareSizeConverter.Call
                (
                    InstanceHolder0964.Invoke(this)
                )
            );
        }

        /// <summary>
        /// Writes the attachment parameters for one rod. Single-rod hangers use unprefixed names,
        /// others prefix each name with the rod index. One attachment value also writes an offset.
        /// The four flags at the end are set for every attachment, each true only when the
        /// attachment equals its own constant.
        /// </summary>
        void SetAttachment
        (
            int index,
            alleBex.Core.Revit.HangerPlacement.TrapezeHangerAttachment attachment,
            (bool, bool, Autodesk.Revit.DB.XYZ)? attachmentInfo = null
        )
        {
            // Multi-rod names start with template 153234 formatted with the rod index, so each
            // rod's parameters are kept apart on the same element.
            string prefix = SingleRodFlag.Invoke(this) ? "" :
            InstanceHolder586.Invoke
            (
                ParameterIds.GetString
                (
                    153234
                ), index
            );
            // Only the attachment value in entry 34976 writes an offset; every other value goes
            // straight to the flags.
            if
            (
                (int)attachment == ConstantTable.GetInt
                (
                    34976
                )
            )
            {
                var info = attachmentInfo;
                bool useDirection;
                bool useDefault;
                Autodesk.Revit.DB.XYZ direction;
                // With no tuple passed, which is the case for the call in PlaceRods, the two flags
                // come from entries 34980 and 34984 and the direction is null, so the
                // direction-matched branch cannot write anything there.
                if (!Holder0806.Invoke(ref info))
                {
                    (useDirection, useDefault, direction) = (ConstantTable.GetInt
                    (
                        34980
                    ) != 0, ConstantTable.GetInt
                    (
                        34984
                    ) != 0, null);
                }
                else
                {
                    (useDirection, useDefault, direction) = NullableTupleReader.Invoke(ref info);
                }
                // The direction branch needs at least as many points as entry 34988 requires,
                // since GetSegmentVector reads two of them, and a non-null direction to compare.
                if
                (
                    useDirection
                )
                {
                    if
                    (
                        (int)XyzTupleArrayCounter.GetLength
                        (
                            SingletonHolder0133.Invoke(this)
                        ) >= ConstantTable.GetInt
                        (
                            34988
                        ) && direction != null
                    )
                    {
                        // Direction and segment vector are compared within tolerance 34992: a
                        // match picks the offset in entry 35008, otherwise entry 35000. The chosen
                        // value is converted to imperial units before it is written.
                        double offset =
                        RevitExtensions.IsAlmostEqual
                        (
                            direction,
                            GetSegmentVector(),
                            ConstantTable.GetDouble
                            (
                                34992
                            )
                        ) ?
                        ConstantTable.GetDouble
                        (
                            35008
                        ) :
                        ConstantTable.GetDouble
                        (
                            35000
                        );
                        RevitExtensions.SetParameterValue
                        (
                            InstanceHolder212.Invoke(this),
                            SentinelHolder058.Invoke
                            (
                                prefix,
                                ParameterIds.GetString
                                (
                                    153245
                                )
                            ),
                            RevitExtensions.ConvertToImperial
                            (
                                offset
                            ),
                            ConstantTable.GetInt
                            (
                                35016
                            ) != 0,
                            (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                            (
                                35020
                            )
                        );
                    }
                }
                else if (useDefault)
                {
                    // The default offset uses a separate value and the bare parameter name for
                    // single-rod hangers (entry 35024) and the prefixed name with entry 35040
                    // otherwise.
                    if (SingleRodFlag.Invoke(this))
                    {
                        RevitExtensions.SetParameterValue
                        (
                            InstanceHolder212.Invoke(this),
                            ParameterIds.GetString
                            (
                                153245
                            ),
                            RevitExtensions.ConvertToImperial
                            (
                                ConstantTable.GetDouble
                                (
                                    35024
                                )
                            ),
                            ConstantTable.GetInt
                            (
                                35032
                            ) != 0,
                            (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                            (
                                35036
                            )
                        );
                    }
                    else
                    {
                        RevitExtensions.SetParameterValue
                        (
                            InstanceHolder212.Invoke(this),
                            SentinelHolder058.Invoke
                            (
                                prefix,
                                ParameterIds.GetString
                                (
                                    153245
                                )
                            ),
                            RevitExtensions.ConvertToImperial
                            (
                                ConstantTable.GetDouble
                                (
                                    35040
                                )
                            ),
                            ConstantTable.GetInt
                            (
                                35048
                            ) != 0,
                            (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                            (
                                35052
                            )
                        );
                    }
                }
            }
            // The four flag writes run after any offset write. A value matching none of their four
            // constants leaves every flag false.
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                SentinelHolder058.Invoke
                (
                    prefix,
                    ParameterIds.GetString
                    (
                        153280
                    )
                ),
                (object)((int)attachment == ConstantTable.GetInt
                (
                    35056
                )),
                ConstantTable.GetInt
                (
                    35060
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35064
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                SentinelHolder058.Invoke
                (
                    prefix,
                    ParameterIds.GetString
                    (
                        153301
                    )
                ),
                (object)((int)attachment == ConstantTable.GetInt
                (
                    35068
                )),
                ConstantTable.GetInt
                (
                    35072
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35076
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                SentinelHolder058.Invoke
                (
                    prefix,
                    ParameterIds.GetString
                    (
                        153324
                    )
                ),
                (object)((int)attachment == ConstantTable.GetInt
                (
                    35080
                )),
                ConstantTable.GetInt
                (
                    35084
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35088
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                SentinelHolder058.Invoke
                (
                    prefix,
                    ParameterIds.GetString
                    (
                        153335
                    )
                ),
                (object)((int)attachment == ConstantTable.GetInt
                (
                    35092
                )),
                ConstantTable.GetInt
                (
                    35096
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35100
                )
            );

            // Returns the vector from InstanceHolder1066 for this rod's point and a neighbour. The
            // rod index must be present in the array: FindIndex returns -1 otherwise and the array
            // indexer then throws.
            Autodesk.Revit.DB.XYZ GetSegmentVector()
            {
                int found =
                System.Array.FindIndex
                (
                    SingletonHolder0133.Invoke
                    (
                        this
                    ),
                    point => point.Item1 == index
                );
                // The first entry pairs with the point chosen by entry 76920, every other entry
                // with the one chosen by entry 76916, so the result depends on the rod's position
                // in the array rather than on its index value.
                int other = found == 0 ?
                ConstantTable.GetInt
                (
                    76920
                ) :
                ConstantTable.GetInt
                (
                    76916
                );
                return
                InstanceHolder1066.Invoke
                (
                    SingletonHolder0133.Invoke
                    (
                        this
                    )[found].Item2,
                    SingletonHolder0133.Invoke
                    (
                        this
                    )[other].Item2
                );
            }
        }

        /// <summary>
        /// Each rod reaches up from its position to the height that the level or clash search
        /// gives, and gets the profile's attachment. Rods that cannot be placed leave their
        /// obstructions marked as clashes.
        /// </summary>
        protected override void PlaceRods()
        {
            // Passed by reference through every TryPlaceRod call, so an adjustment reported for
            // one rod is still set when later rods are tried.
            bool isAdjusted = false;
            foreach ((int index, Autodesk.Revit.DB.XYZ position) in RodPositions)
            {
                // A false return skips the rod completely, so no offset, attachment or clash is
                // recorded for it; this differs from canPlace being false, where the rod's
                // parameters are still written.
                if (!TryPlaceRod(position, index, ref isAdjusted, Hanger.Id, out double elevation, out double upperOffset, out double lowerOffset, out bool requiresExtension, out ElementId clashElementId, out bool canPlace, out Element[] obstructions))
                {
                    continue;
                }

                // The offset is the found elevation minus the rod's own height; for example
                // elevation 12.0 above a rod at 9.5 gives 2.5.
                SetRodOffset(index, elevation - position.Z);
                // No attachment tuple is passed, so SetAttachment falls back to its default flags.
                SetAttachment(index, PlacementProfile.RodHangerAttachment);
                // Obstructions are recorded only for rods that TryPlaceRod accepted but marked as
                // not placeable.
                if (!canPlace && obstructions != null)
                {
                    foreach (Element obstruction in obstructions)
                    {
                        AddClashingElement(obstruction);
                    }
                }
            }

            // Runs once after the loop, so clashes from all rods are collected before being
            // reported.
            ReportClash();
        }

        /// <summary>
        /// Multi-rod hangers write nothing here. A single-rod hanger writes parameter 153469 as
        /// text built by RevitExtensions.FormatLength from the first entry SingletonHolder0834
        /// gives for the run; First throws when that sequence is empty.
        /// </summary>
        protected override void FinalizeHanger()
        {
            if (SingleRodFlag.Invoke(this))
            {
                RevitExtensions.SetParameterValue
                (
                    InstanceHolder212.Invoke(this),
                    ParameterIds.GetString
                    (
                        153469
                    ),
                    RevitExtensions.FormatLength
                    (
                        InstanceHolder12910.Call
                        (
                            Holder67.Call
                            (
                                System.Linq.Enumerable.First
                                (
                                    SingletonHolder0834.Call
                                    (
                                        PlacementRun
                                    )
                                )
                            )
                        ),
                        ConstantTable.GetInt
                        (
                            35236
                        ) != 0,
                        ConstantTable.GetInt
                        (
                            35240
                        ) != 0,
                        ConstantTable.GetDouble
                        (
                            35244
                        ),
                        ConstantTable.GetInt
                        (
                            35252
                        ) != 0
                    ),
                    ConstantTable.GetInt
                    (
                        35256
                    ) != 0,
                    (ParameterScope)(byte)ConstantTable.GetInt
                    (
                        35260
                    )
                );
            }
        }

        /// <summary>
        /// Reads the same length parameter that ApplyLength writes, so after ComputeRodLayout this
        /// returns the snapped length.
        /// </summary>
        protected override double GetRodSpacing()
        {
            return ReadLengthParameter();
        }

        /// <summary>
        /// The diameter is derived from the same hardware size that SetHardwareSize turns into
        /// flags.
        /// </summary>
        protected override double GetRodDiameter()
        {
            return HardwareSizeEx.ToDiameter
            (
                HardwareSizeConverter.Call
                (
                    InstanceHolder0964.Invoke(this)
                )
            );
        }

        /// <summary>
        /// Picks the bearerIndex-th bearer after sorting by the value InstanceHolder1324 reads from
        /// each point, then returns either that point or a point offset from the bearer origin by
        /// the strut depth. ElementAt throws when the index is beyond the number of bearers.
        /// </summary>
        Autodesk.Revit.DB.XYZ GetBearerPoint(int bearerIndex)
        {
            // StaticInstanceHolder109 on the settings chooses which of two run collections
            // supplies the bearers; OrderBy keeps the input order for equal readings, so ties
            // resolve in the order the run gives them.
            var bearer = System.Linq.Enumerable.ElementAt(
                System.Linq.Enumerable.OrderBy<NestedElement, double>(InstanceHolder1234.Call(StaticInstanceHolder109.Call(InstanceHolder0964.Invoke(this)) ? ObjectHolder088.Call(PlacementRun) : StaticHolder0712.Call(PlacementRun)), element => InstanceHolder1324.Call(element.Point)), bearerIndex);
            alleBex.Core.Revit.HangerPlacement.ContentToBearer content;

            // Bearers 0 to 2 map to their own selectors; index 3 and any other value fall to the
            // default and use StaticHolder1093's selection.
            switch (bearerIndex)
            {
                case 0:
                    content = Slot126.Call
                                (
                                    Tier1Selector.Call
                                    (
                                        InstanceHolder0964.Invoke(this)
                                    )
                            );
                    break;
                case 1:
                    content = Slot126.Call
                                (
                                    StaticHolder1075.Call
                                    (
                                        InstanceHolder0964.Invoke(this)
                                    )
                            );
                    break;
                case 2:
                    content = Slot126.Call
                                (
                                    Holder30.Call
                                    (
                                        InstanceHolder0964.Invoke(this)
                                    )
                            );
                    break;
                default:
                    content = Slot126.Call
                                (
                                    StaticHolder1093.Call
                                    (
                                        InstanceHolder0964.Invoke(this)
                                    )
                            );
                    break;
            }
            // For content other than entry 34264's value the bearer point is used as it is.
            // Otherwise the point is built from the bearer origin and Holder0707's combination of
            // Holder20's result with the strut depth, so a deeper strut moves the point further.
            if
            (
                (int)content !=
                ConstantTable.GetInt
                (
                    35264
                )
            )
            {
                return bearer.Point;
            }
            return
            SingletonHolder1336.Invoke
            (
                bearer.Origin,
                Holder0707.Invoke
                (
                    Holder20.Invoke(),
                    GetStrutDepth(bearerIndex)
                )
            );
        }

        /// <summary>
        /// Yields (rod index, point) pairs lazily from the host instance's sub-components; nothing
        /// runs until the sequence is enumerated. Sub-components lacking the index parameter, a
        /// point location, or a readable index are skipped. Duplicate indices are yielded as they
        /// come.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<(int, Autodesk.Revit.DB.XYZ)> GetRodCandidates()
        {
            Autodesk.Revit.DB.FamilyInstance instance = HostInstance;
            System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> subComponentIds =
            InstanceHolder207.Call
            (
                instance
            );
            // A null or empty sub-component collection yields an empty sequence.
            if (subComponentIds == null || !System.Linq.Enumerable.Any(subComponentIds))
            {
                yield break;
            }
            // The enumerator is driven by hand so that GestureTracker runs in the finally block,
            // including when the consumer stops enumerating early and disposes the iterator.
            System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.ElementId> enumerator =
            SingletonHolder0144.Call(subComponentIds);
            try
            {
                while (InstanceHolder0193.Call(enumerator))
                {
                    Autodesk.Revit.DB.ElementId id = StaticHolder0522.Call(enumerator);
                    Autodesk.Revit.DB.Element element =
                    DualHolder72.Call
                    (
                        DahliaCatalog.Invoke(this),
                        id
                    );
                    // Parameter 240797 carries the rod index as text; elements without it are not
                    // rods here.
                    Autodesk.Revit.DB.Parameter parameter =
                    Slot133.Call
                    (
                        element,
                        ParameterIds.GetString
                        (
                            240797
                        )
                    );
                    if (parameter == null)
                    {
                        continue;
                    }
                    // Only point-based locations are usable; an element located any other way is
                    // skipped.
                    Autodesk.Revit.DB.LocationPoint location =
                    LocationPointCaster.AsLocationPoint
                    (
                        Holder0224.Call(element)
                    );
                    if (location == null)
                    {
                        continue;
                    }
                    string indexText = InstanceHolder208.Call(parameter);
                    int rodIndex = 0;
                    // A false result from SharedValueHolder124 for the text skips the element, so
                    // rodIndex is only yielded when it was set from that text.
                    if (!SharedValueHolder124.Invoke(indexText, ref rodIndex))
                    {
                        continue;
                    }
                    // The point comes from StaticInstanceHolder058 applied to the location point,
                    // not from the element's geometry.
                    yield return (rodIndex, StaticInstanceHolder058.Call(location));
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    GestureTracker.Call(enumerator);
                }
            }
        }

        /// <summary>
        /// Depth comes from the strut size chosen for this bearer and is scaled when its strut type
        /// matches entry 35304. Bearer indices map to selectors as in GetBearerPoint, with index 3
        /// and above sharing the last selector.
        /// </summary>
        double GetStrutDepth(int bearerIndex)
        {
            TrapezeHangerStrutSize sizeSelection;

            switch (bearerIndex)
            {
                case 0:
                    sizeSelection = StaticInstanceHolder079.Call
                   (
                       Tier1Selector.Call
                       (
                           InstanceHolder0964.Invoke(this)
                       )
                   );
                    break;
                case 1:
                    sizeSelection = StaticInstanceHolder079.Call
                   (
                       StaticHolder1075.Call
                       (
                           InstanceHolder0964.Invoke(this)
                       )
                   );
                    break;
                case 2:
                    sizeSelection = StaticInstanceHolder079.Call
                   (
                       Holder30.Call
                       (
                           InstanceHolder0964.Invoke(this)
                       )
                   );
                    break;
                default:
                    sizeSelection = StaticInstanceHolder079.Call
                   (
                       StaticHolder1093.Call
                       (
                           InstanceHolder0964.Invoke(this)
                       )
                   );
                    break;
            }
            var size = sizeSelection;
            StrutType typeSelection;

            switch (bearerIndex)
            {
                case 0:
                    typeSelection = SubtitleParser.Call
                    (
                        Tier1Selector.Call
                        (
                            InstanceHolder0964.Invoke(this)
                        )
                    );
                    break;
                case 1:
                    typeSelection = SubtitleParser.Call
                    (
                        StaticHolder1075.Call
                        (
                            InstanceHolder0964.Invoke(this)
                        )
                    );
                    break;
                case 2:
                    typeSelection = SubtitleParser.Call
                    (
                        Holder30.Call
                        (
                            InstanceHolder0964.Invoke(this)
                        )
                    );
                    break;
                default:
                    typeSelection = SubtitleParser.Call
                    (
                        StaticHolder1093.Call
                        (
                            InstanceHolder0964.Invoke(this)
                        )
                    );
                    break;
            }
            var strutType = typeSelection;
            double depth;

            // Three sizes have their own depths; any other size, including values added to the
            // enum later, takes the default in entry 35296.
            switch (size)
            {
                case TrapezeHangerStrutSize.Size_7_8:
                    depth = ConstantTable.GetDouble
                    (
                        35272
                    );
                    break;
                case TrapezeHangerStrutSize.Size_2_7_16:
                    depth = ConstantTable.GetDouble
                    (
                        35280
                    );
                    break;
                case TrapezeHangerStrutSize.Size_3_1_4:
                    depth = ConstantTable.GetDouble
                    (
                        35288
                    );
                    break;
                default:
                    depth = ConstantTable.GetDouble
                    (
                        35296
                    );
                    break;
            }
            double result = depth;
            // Only the strut type in entry 35304 scales the depth by entry 35308; for example a
            // depth of 1.5 with a factor of 2 gives 3.0.
            if
            (
                (int)strutType == ConstantTable.GetInt
                (
                    35304
                )
            )
            {
                result *= ConstantTable.GetDouble
                (
                    35308
                );
            }
            return result;
        }

        /// <summary>
        /// Measures between the first and last entries of the point array, adds terms from the
        /// settings, and snaps the sum to the settings increment. First and Last throw when the
        /// array is empty, so multi-rod hangers need at least one point here.
        /// </summary>
        double ComputeLength()
        {
            (int, Autodesk.Revit.DB.XYZ) first = System.Linq.Enumerable.First
            (
                SingletonHolder0133.Invoke(this)
            );
            // Each end point's height is replaced by a constant through WithZ before measuring, so
            // differing heights of the rod points do not enter the distance.
            Autodesk.Revit.DB.XYZ firstPoint =
            RevitExtensions.WithZ
            (
                first.Item2,
                ConstantTable.GetDouble
                (
                    35316
                )
            );
            (int, Autodesk.Revit.DB.XYZ) last = System.Linq.Enumerable.Last
            (
                SingletonHolder0133.Invoke(this)
            );
            Autodesk.Revit.DB.XYZ lastPoint =
            RevitExtensions.WithZ
            (
                last.Item2,
                ConstantTable.GetDouble
                (
                    35324
                )
            );
            // FathomBuoy gives the value measured between the two adjusted end points.
            double distance = FathomBuoy.Call
            (
                firstPoint,
                lastPoint
            );
            double currentLength = RevitExtensions.GetParameterValue<double>
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    90965
                ),
                ConstantTable.GetDouble
                (
                    35332
                ),
                (ParameterScope)(byte)ConstantTable.GetInt
                (
                    35340
                )
            );
            // The length is the span plus a per-hanger term and a scaled term read from the hanger
            // settings. For example, span 2, extra 0.5 and a scaled term of 0.25 give 2.75 before
            // rounding.
            double length = distance +
            IRecordSink.Invoke
            (
                this
            ) +
            ConstantTable.GetDouble
            (
                35344
            ) *
            Holder1333.Call
            (
                InstanceHolder0964.Invoke(this)
            );
            // The increment from SharedHolder29 controls snapping both here and in ApplyLength.
            double increment = SharedHolder29.Call
            (
                InstanceHolder0964.Invoke(this)
            );
            double tolerance = ConstantTable.GetDouble
            (
                35352
            );
            double? comparison = null;
            NullableDoubleResetter.ResetToDefault(ref comparison);
            // Snapping is skipped when the increment is almost equal to entry 35352 under the
            // reset comparison, and the unrounded length is returned.
            if
            (
                !NumericExtensions.IsAlmostEqualTo
                (
                    increment,
                    tolerance,
                    comparison
                )
            )
            {
                // The length is divided by the increment, passed through SentinelHolder066 and
                // multiplied back; for example 3.1 with an increment of 0.25 gives 12.4, and the
                // result of SentinelHolder066 for it is scaled by 0.25.
                return
                SentinelHolder066.Invoke
                (
                    length / SharedHolder29.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                ) *
                SharedHolder29.Call
                (
                    InstanceHolder0964.Invoke(this)
                );
            }
            return length;
        }

        /// <summary>
        /// A symbol name in the settings takes priority and is resolved through Slot044. Without
        /// one, multi-rod hangers take the first symbol from Token120 whose type name matches their
        /// rod count, and single-rod hangers ask GetDefaultFamilySymbol.
        /// </summary>
        Autodesk.Revit.DB.FamilySymbol GetFamilySymbol()
        {
            string symbolName = SingletonHolder632.Call
            (
                InstanceHolder0964.Invoke(this)
            );
            if (symbolName == null)
            {
                if (!SingleRodFlag.Invoke(this))
                {
                    // FirstOrDefault gives null when no symbol matches, which sends
                    // TryGetFamilyName into its no-symbol branch.
                    return System.Linq.Enumerable.FirstOrDefault
                    (
                        Token120.Invoke(this),
                        MatchesRodCount
                    );
                }
                return GetDefaultFamilySymbol();
            }
            // The lookup result is cast to FamilySymbol; how a missing name is handled is left to
            // Slot044 and the caster.
            return FamilySymbolCaster.AsFamilySymbol
            (
                Slot044.Call
                (
                    DahliaCatalog.Invoke(this),
                    symbolName
                )
            );
        }

        /// <summary>
        /// Returns null here, so a single-rod hanger with no symbol name in the settings gets a
        /// symbol only where a derived class overrides this.
        /// </summary>
        protected virtual Autodesk.Revit.DB.FamilySymbol GetDefaultFamilySymbol()
        {
            return null;
        }

        /// <summary>
        /// Reads length parameter 90965 with entry 35360 and scope 35368 as the remaining
        /// arguments; this is the same parameter ApplyLength writes.
        /// </summary>
        double ReadLengthParameter()
        {
            return
            RevitExtensions.GetParameterValue<double>
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    90965
                ),
                ConstantTable.GetDouble
                (
                    35360
                ),
                (ParameterScope)(byte)ConstantTable.GetInt
                (
                    35368
                )
            );
        }

        /// <summary>
        /// Snaps the length the same way ComputeLength does, then writes it, so the stored
        /// parameter and the returned value are the same number.
        /// </summary>
        double ApplyLength(double length)
        {
            double increment = SharedHolder29.Call
            (
                InstanceHolder0964.Invoke(this)
            );
            double tolerance = ConstantTable.GetDouble
            (
                35372
            );
            double? comparison = null;
            NullableDoubleResetter.ResetToDefault(ref comparison);
            if
            (
                !NumericExtensions.IsAlmostEqualTo
                (
                    increment,
                    tolerance,
                    comparison
                )
            )
            {
                length =
                SentinelHolder066.Invoke
                (
                    length /
                    SharedHolder29.Call
                    (
                        InstanceHolder0964.Invoke(this)
                    )
                ) *
                SharedHolder29.Call
                (
                    InstanceHolder0964.Invoke(this)
                );
            }
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    90965
                ),
                length,
                ConstantTable.GetInt
                (
                    35380
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35384
                )
            );
            return length;
        }

        /// <summary>
        /// The rod index equal to entry 35388 writes the fixed name 90513; every other index writes
        /// template 153502 formatted with the index.
        /// </summary>
        void SetRodOffset(int index, double offset)
        {
            string parameterName = index ==
            ConstantTable.GetInt
            (
                35388
            ) ?
            ParameterIds.GetString
            (
                90513
            ) :
            InstanceHolder586.Invoke
            (
                ParameterIds.GetString
                (
                    153502
                ),
                index
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                parameterName,
                offset,
                ConstantTable.GetInt
                (
                    35392
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35396
                )
            );
        }

        /// <summary>
        /// Writes four boolean parameters for one strut, each named from its template and the strut
        /// index. Each flag is true only when the size equals its constant, and a size matching
        /// none of them sets all four false.
        /// </summary>
        void SetStrutSize(int strutIndex, alleBex.Core.Revit.HangerPlacement.TrapezeHangerStrutSize strutSize)
        {
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        153547
                    ), strutIndex
                ),
                (object)((int)strutSize == ConstantTable.GetInt
                (
                    35400
                )),
                ConstantTable.GetInt
                (
                    35404
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35408
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        153578
                    ), strutIndex
                ),
                (object)((int)strutSize == ConstantTable.GetInt
                (
                    35412
                )),
                ConstantTable.GetInt
                (
                    35416
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35420
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        153613
                    ), strutIndex
                ),
                (object)((int)strutSize == ConstantTable.GetInt
                (
                    35424
                )),
                ConstantTable.GetInt
                (
                    35428
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35432
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        153650
                    ), strutIndex
                ),
                (object)((int)strutSize == ConstantTable.GetInt
                (
                    35436
                )),
                ConstantTable.GetInt
                (
                    35440
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35444
                )
            );
        }

        /// <summary>
        /// Writes two boolean type flags for one strut; each is true only when the type equals its
        /// constant.
        /// </summary>
        void SetStrutType(int strutIndex, alleBex.Core.Revit.HangerPlacement.StrutType strutType)
        {
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        91008
                    ), strutIndex
                ),
                (object)((int)strutType == ConstantTable.GetInt
                (
                    35448
                )),
                ConstantTable.GetInt
                (
                    35452
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35456
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        91043
                    ), strutIndex
                ),
                (object)((int)strutType == ConstantTable.GetInt
                (
                    35460
                )),
                ConstantTable.GetInt
                (
                    35464
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35468
                )
            );
        }

        /// <summary>
        /// Writes three boolean hardware flags with fixed names, so one set is shared by all rods.
        /// </summary>
        void SetHardwareSize(alleBex.Core.Revit.HangerPlacement.HardwareSize hardwareSize)
        {
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    153685
                ),
                (object)((int)hardwareSize == ConstantTable.GetInt
                (
                    35472
                )),
                ConstantTable.GetInt
                (
                    35476
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35480
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    153724
                ),
                (object)((int)hardwareSize == ConstantTable.GetInt
                (
                    35484
                )),
                ConstantTable.GetInt
                (
                    35488
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35492
                )
            );
            RevitExtensions.SetParameterValue
            (
                InstanceHolder212.Invoke(this),
                ParameterIds.GetString
                (
                    153763
                ),
                (object)((int)hardwareSize == ConstantTable.GetInt
                (
                    35496
                )),
                ConstantTable.GetInt
                (
                    35500
                ) != 0,
                (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ConstantTable.GetInt
                (
                    35504
                )
            );
        }

        /// <summary>
        /// Returns the vector between two points of the array, with the pair chosen by which end is
        /// asked for, or null when the array is missing or shorter than entry 35508. The null test
        /// runs first, so the length is never read from a null array.
        /// </summary>
        Autodesk.Revit.DB.XYZ GetEndDirection(int end)
        {
            if
            (
                SingletonHolder0133.Invoke
                (
                    this
                ) == null ||
                (int)XyzTupleArrayCounter.GetLength
                (
                    SingletonHolder0133.Invoke(this)
                ) <
                ConstantTable.GetInt
                (
                   35508
                )
            )
            {
                return null;
            }
            int from = ConstantTable.GetInt
            (
                35512
            );
            int to = ConstantTable.GetInt
            (
                35516
            );
            // End 0 swaps in the pair from entries 35520 and 35524; any other end value keeps the
            // pair from entries 35512 and 35516.
            if
            (
                end == 0
            )
            {
                from = ConstantTable.GetInt
                (
                    35520
                );
                to = ConstantTable.GetInt
                (
                    35524
                );
            }
            return
            SentinelHolder104.Call
            (
                InstanceHolder1066.Invoke
                (SingletonHolder0133.Invoke
                (this)[to].Item2, SingletonHolder0133.Invoke
                (this)[from].Item2)
            );
        }

        /// <summary>
        /// Used as the FirstOrDefault predicate in GetFamilySymbol, so the first symbol in
        /// Token120's order whose type name passes InstanceHolder0503 against template 153802
        /// formatted with RodCount is chosen.
        /// </summary>
        bool MatchesRodCount(Autodesk.Revit.DB.FamilySymbol symbol)
        {
            return
            InstanceHolder0503.Call
            (
                ElementTypeNameReader.Call(symbol),
                InstanceHolder586.Invoke
                (
                    ParameterIds.GetString
                    (
                        153802
                    ),
                    RodCount
                )
            );
        }
    }
}
