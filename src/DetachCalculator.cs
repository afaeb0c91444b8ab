/*
 * Reads numeric and yes/no parameters from Revit family instances, derives three position values
 * per instance, writes them back (raw, adjusted and rounded) as parameters, and passes a combined
 * value list to DetachHelper.ApplyDetachValues. ProcessFamilyInstances filters the input by the
 * number at the end of each display name, then hands each remaining instance to one of four
 * evaluators chosen by DetachHelper.IsDetachType. The static constructor fills the parameter-name
 * tables (TopElevations, Inserts and the T2/T3/T4 flag tables) that evaluators 2 to 4 iterate.
 * Every evaluator appends BuildExtraValues to its own fixed values before the apply call, and
 * RoundToIncrement supplies the rounded variants.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    /// <summary>
    /// Stateless apart from the name tables built once in the static constructor, so its methods
    /// can be called in any order once the type is initialised.
    /// </summary>
    internal static class DetachCalculator
    {
        /// <summary>
        /// Builds every name table once, before first use of the class; array lengths and slot
        /// indexes come from ConstantTable and names from ParameterIds. An index outside its array
        /// throws here, which surfaces as a TypeInitializationException on the first access to any
        /// member.
        /// </summary>
        static DetachCalculator()
        {
            // Outer table of rows; only the two slots assigned below are filled, so any further
            // slot the length allows stays null.
            string[][] t2Params = new string[ConstantTable.ReadInt32(21168)][];
            int t2FirstIndex = ConstantTable.ReadInt32(21172);
            string[] t2First = new string[ConstantTable.ReadInt32(21176)];
            // The three names placed in this first row (91078, 91103, 91128) reappear in
            // T3DetachParams and T4DetachParams, one in each of their rows.
            t2First[ConstantTable.ReadInt32(21180)] = ParameterIds.ReadString(91078);
            t2First[ConstantTable.ReadInt32(21184)] = ParameterIds.ReadString(91103);
            t2First[ConstantTable.ReadInt32(21188)] = ParameterIds.ReadString(91128);
            // Rows are built fully before being stored, so the table never holds a half-filled
            // row.
            t2Params[t2FirstIndex] = t2First;
            int t2SecondIndex = ConstantTable.ReadInt32(21192);
            string[] t2Second = new string[ConstantTable.ReadInt32(21196)];
            // Likewise the three names of this second row (91153, 91178, 91203) are spread one per
            // row across T3DetachParams and T4DetachParams.
            t2Second[ConstantTable.ReadInt32(21200)] = ParameterIds.ReadString(91153);
            t2Second[ConstantTable.ReadInt32(21204)] = ParameterIds.ReadString(91178);
            t2Second[ConstantTable.ReadInt32(21208)] = ParameterIds.ReadString(91203);
            t2Params[t2SecondIndex] = t2Second;
            T2DetachParams = t2Params;

            // These are the same three name IDs EvaluateDetachType1 reads one by one as top1 to
            // top3; evaluators 2 to 4 read them by iterating this array, so its element order sets
            // which column each elevation lands in.
            string[] topElevations = new string[ConstantTable.ReadInt32(21212)];
            topElevations[ConstantTable.ReadInt32(21216)] = ParameterIds.ReadString(90139);
            topElevations[ConstantTable.ReadInt32(21220)] = ParameterIds.ReadString(90172);
            topElevations[ConstantTable.ReadInt32(21224)] = ParameterIds.ReadString(90205);
            TopElevations = topElevations;

            // Read as per-column lengths by EvaluateDetachType2 and as extra offsets by evaluators
            // 3 and 4; entries are matched to columns by index.
            string[] inserts = new string[ConstantTable.ReadInt32(21228)];
            inserts[ConstantTable.ReadInt32(21232)] = ParameterIds.ReadString(91228);
            inserts[ConstantTable.ReadInt32(21236)] = ParameterIds.ReadString(91247);
            inserts[ConstantTable.ReadInt32(21240)] = ParameterIds.ReadString(91266);
            Inserts = inserts;

            // Each row here combines one name from each T2 row with one new name (91285, 91310 or
            // 91335), giving three flags per row.
            string[][] t3Params = new string[ConstantTable.ReadInt32(21244)][];
            int t3FirstIndex = ConstantTable.ReadInt32(21248);
            string[] t3First = new string[ConstantTable.ReadInt32(21252)];
            t3First[ConstantTable.ReadInt32(21256)] = ParameterIds.ReadString(91078);
            t3First[ConstantTable.ReadInt32(21260)] = ParameterIds.ReadString(91153);
            t3First[ConstantTable.ReadInt32(21264)] = ParameterIds.ReadString(91285);
            t3Params[t3FirstIndex] = t3First;
            int t3SecondIndex = ConstantTable.ReadInt32(21268);
            string[] t3Second = new string[ConstantTable.ReadInt32(21272)];
            t3Second[ConstantTable.ReadInt32(21276)] = ParameterIds.ReadString(91103);
            t3Second[ConstantTable.ReadInt32(21280)] = ParameterIds.ReadString(91178);
            t3Second[ConstantTable.ReadInt32(21284)] = ParameterIds.ReadString(91310);
            t3Params[t3SecondIndex] = t3Second;
            int t3ThirdIndex = ConstantTable.ReadInt32(21288);
            string[] t3Third = new string[ConstantTable.ReadInt32(21292)];
            t3Third[ConstantTable.ReadInt32(21296)] = ParameterIds.ReadString(91128);
            t3Third[ConstantTable.ReadInt32(21300)] = ParameterIds.ReadString(91203);
            t3Third[ConstantTable.ReadInt32(21304)] = ParameterIds.ReadString(91335);
            t3Params[t3ThirdIndex] = t3Third;
            // EvaluateDetachType3 indexes this as [row][column] inside bounds from ConstantTable,
            // so the table must be at least that large in both directions.
            T3DetachParams = t3Params;

            // Each row holds the same three names as the matching T3 row plus a fourth (91360,
            // 91385 or 91410), so T4 flag rows carry four flags.
            string[][] t4Params = new string[ConstantTable.ReadInt32(21308)][];
            int t4FirstIndex = ConstantTable.ReadInt32(21312);
            string[] t4First = new string[ConstantTable.ReadInt32(21316)];
            t4First[ConstantTable.ReadInt32(21320)] = ParameterIds.ReadString(91078);
            t4First[ConstantTable.ReadInt32(21324)] = ParameterIds.ReadString(91153);
            t4First[ConstantTable.ReadInt32(21328)] = ParameterIds.ReadString(91285);
            t4First[ConstantTable.ReadInt32(21332)] = ParameterIds.ReadString(91360);
            t4Params[t4FirstIndex] = t4First;
            int t4SecondIndex = ConstantTable.ReadInt32(21336);
            string[] t4Second = new string[ConstantTable.ReadInt32(21340)];
            t4Second[ConstantTable.ReadInt32(21344)] = ParameterIds.ReadString(91103);
            t4Second[ConstantTable.ReadInt32(21348)] = ParameterIds.ReadString(91178);
            t4Second[ConstantTable.ReadInt32(21352)] = ParameterIds.ReadString(91310);
            t4Second[ConstantTable.ReadInt32(21356)] = ParameterIds.ReadString(91385);
            t4Params[t4SecondIndex] = t4Second;
            int t4ThirdIndex = ConstantTable.ReadInt32(21360);
            string[] t4Third = new string[ConstantTable.ReadInt32(21364)];
            t4Third[ConstantTable.ReadInt32(21368)] = ParameterIds.ReadString(91128);
            t4Third[ConstantTable.ReadInt32(21372)] = ParameterIds.ReadString(91203);
            t4Third[ConstantTable.ReadInt32(21376)] = ParameterIds.ReadString(91335);
            t4Third[ConstantTable.ReadInt32(21380)] = ParameterIds.ReadString(91410);
            t4Params[t4ThirdIndex] = t4Third;
            // Last assignment of the constructor; after this all five getters return the arrays
            // built here.
            T4DetachParams = t4Params;
        }

        /// <summary>
        /// Get-only, assigned only by the static constructor; read by EvaluateDetachType2 as two
        /// rows of flags indexed by column.
        /// </summary>
        private static string[][] T2DetachParams { get; }

        /// <summary>
        /// Shared by evaluators 2 to 4; each maps it through its own local reader function.
        /// </summary>
        private static string[] TopElevations { get; }

        /// <summary>
        /// Shared by evaluators 2 to 4 and indexed by the same column or row index as
        /// TopElevations.
        /// </summary>
        private static string[] Inserts { get; }

        /// <summary>
        /// Read cell by cell by EvaluateDetachType3 to fill its flag matrix.
        /// </summary>
        private static string[][] T3DetachParams { get; }

        /// <summary>
        /// Read cell by cell by EvaluateDetachType4 to fill its four-flag matrix.
        /// </summary>
        private static string[][] T4DetachParams { get; }

        /// <summary>
        /// Entry point. Filters the instances, then evaluates each kept instance in place; the bool
        /// results of the evaluators are discarded, so a failed write does not stop later
        /// instances.
        /// </summary>
        internal static void ProcessFamilyInstances(FamilyInstance[] instances)
        {
            // Takes the trailing digits of the display name and tries to parse them as an int.
            // A successful parse keeps or drops the instance by comparing detachType to a table
            // bound. A null instances array throws from Where.
            FamilyInstance[] detachable = instances.Where(instance =>
            {
                // Declared outside the if so the out value can be read inside the branch.
                int detachType;
                if (int.TryParse(StringExtensions.GetTrailingDigits(RevitExtensions.GetDisplayName(instance)), out detachType))
                {
                    // The bool (detachType below the table bound) is compared with a table flag,
                    // so whether low or high numbers are kept depends on that flag rather than on
                    // the comparison alone.
                    return (detachType < ConstantTable.ReadInt32(73856) ? 1 : 0) == ConstantTable.ReadInt32(73860);
                }
                // When parsing fails (for example, more digits than an int can hold), a fixed
                // table flag alone decides whether the instance is kept.
                return ConstantTable.ReadInt32(73864) != 0;
            }).ToArray();
            // ToArray never yields null, so in practice this stops early only when the filter kept
            // nothing.
            if (CollectionHelper.IsNullOrEmpty(detachable))
                return;
            // Start index and step come from ConstantTable, so the loop visits detachable[start],
            // detachable[start+step] and so on while the index is below the length.
            for (int index = ConstantTable.ReadInt32(19808); index < detachable.Length; index += ConstantTable.ReadInt32(19828))
            {
                FamilyInstance familyInstance = detachable[index];
                // Types are tested in this order and the first match wins; an instance matching
                // none of the four is left untouched.
                if (DetachHelper.IsDetachType(familyInstance, ConstantTable.ReadInt32(19812)))
                {
                    EvaluateDetachType1(familyInstance);
                }
                else if (DetachHelper.IsDetachType(familyInstance, ConstantTable.ReadInt32(19816)))
                {
                    EvaluateDetachType2(familyInstance);
                }
                else if (DetachHelper.IsDetachType(familyInstance, ConstantTable.ReadInt32(19820)))
                {
                    EvaluateDetachType3(familyInstance);
                }
                else if (DetachHelper.IsDetachType(familyInstance, ConstantTable.ReadInt32(19824)))
                {
                    EvaluateDetachType4(familyInstance);
                }
            }
        }

        /// <summary>
        /// Reads scalar inputs, computes three positions with ComputeOffset, writes raw and rounded
        /// positions, then applies a value list; returns true only when the combined write result
        /// and the apply result are both true.
        /// </summary>
        internal static bool EvaluateDetachType1(FamilyInstance family)
        {
            // Each read passes a ParameterIds name, a table value of the requested type and a
            // ParameterScope taken from ConstantTable; the same pattern repeats for every read
            // below.
            double baseOffset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89779), ConstantTable.ReadDouble(19832), (ParameterScope)ConstantTable.ReadInt32(19840));
            double margin = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89806), ConstantTable.ReadDouble(19844), (ParameterScope)ConstantTable.ReadInt32(19852));
            double thickness = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89831), ConstantTable.ReadDouble(19856), (ParameterScope)ConstantTable.ReadInt32(19864));
            double spacing = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89882), ConstantTable.ReadDouble(19868), (ParameterScope)ConstantTable.ReadInt32(19876));
            double increment = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89925), ConstantTable.ReadDouble(19880), (ParameterScope)ConstantTable.ReadInt32(19888));
            // hasMiddle later decides whether rounded2 or a table constant fills the middle slot,
            // and which extras BuildExtraValues adds.
            bool hasMiddle = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(89964), ConstantTable.ReadInt32(19892) != 0, (ParameterScope)ConstantTable.ReadInt32(19896));
            bool flagA1 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90001), ConstantTable.ReadInt32(19900) != 0, (ParameterScope)ConstantTable.ReadInt32(19904));
            bool flagA2 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90030), ConstantTable.ReadInt32(19908) != 0, (ParameterScope)ConstantTable.ReadInt32(19912));
            bool flagA3 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90059), ConstantTable.ReadInt32(19916) != 0, (ParameterScope)ConstantTable.ReadInt32(19920));
            bool flagB1 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90088), ConstantTable.ReadInt32(19924) != 0, (ParameterScope)ConstantTable.ReadInt32(19928));
            bool flagB2 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90105), ConstantTable.ReadInt32(19932) != 0, (ParameterScope)ConstantTable.ReadInt32(19936));
            bool flagB3 = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(90122), ConstantTable.ReadInt32(19940) != 0, (ParameterScope)ConstantTable.ReadInt32(19944));
            // These three names are the entries of TopElevations; this evaluator reads them
            // individually instead of through the array.
            double top1 = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90139), ConstantTable.ReadDouble(19948), (ParameterScope)ConstantTable.ReadInt32(19956));
            double top2 = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90172), ConstantTable.ReadDouble(19960), (ParameterScope)ConstantTable.ReadInt32(19968));
            double top3 = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90205), ConstantTable.ReadDouble(19972), (ParameterScope)ConstantTable.ReadInt32(19980));
            // ComputeOffset captures baseOffset, margin, thickness and spacing, which are all
            // assigned above; note the B flag is passed as first and the A flag as second.
            double position1 = ComputeOffset(top1, flagB1, flagA1);
            double position2 = ComputeOffset(top2, flagB2, flagA2);
            double position3 = ComputeOffset(top3, flagB3, flagA3);
            // Raw positions and rounded ones are both kept: raw go to 90238/90257/90276, rounded
            // to 90295/90336/90377.
            double rounded1 = position1.RoundToIncrement(increment);
            double rounded2 = position2.RoundToIncrement(increment);
            double rounded3 = position3.RoundToIncrement(increment);
            // Uses & rather than &&, so all six writes are attempted even after one fails. The int
            // part is non-zero only when the table seed has its lowest bit set and all four 0/1
            // results are 1; the last two writes are then ANDed as bools.
            bool updated = (ConstantTable.ReadInt32(19984)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90238), position1, ConstantTable.ReadInt32(19988) != 0, (ParameterScope)ConstantTable.ReadInt32(19992)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90257), position2, ConstantTable.ReadInt32(19996) != 0, (ParameterScope)ConstantTable.ReadInt32(20000)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90276), position3, ConstantTable.ReadInt32(20004) != 0, (ParameterScope)ConstantTable.ReadInt32(20008)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90295), rounded1, ConstantTable.ReadInt32(20012) != 0, (ParameterScope)ConstantTable.ReadInt32(20016)) ? 1 : 0)) != 0
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90336), rounded2, ConstantTable.ReadInt32(20020) != 0, (ParameterScope)ConstantTable.ReadInt32(20024))
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90377), rounded3, ConstantTable.ReadInt32(20028) != 0, (ParameterScope)ConstantTable.ReadInt32(20032));
            // Slot indexes come from ConstantTable; the order the slots end up in is the order
            // ApplyDetachValues receives before the extras.
            object[] values = new object[ConstantTable.ReadInt32(20036)];
            values[ConstantTable.ReadInt32(20040)] = spacing;
            values[ConstantTable.ReadInt32(20044)] = rounded1;
            // Without a middle part the middle slot gets a table constant, but rounded2 was still
            // written to its parameter above.
            values[ConstantTable.ReadInt32(20048)] = hasMiddle ? rounded2 : ConstantTable.ReadDouble(20052);
            values[ConstantTable.ReadInt32(20060)] = rounded3;
            // ApplyDetachValues runs even when updated is false, because & evaluates both sides.
            return updated & DetachHelper.ApplyDetachValues(family, values.Concat(BuildExtraValues(family, ConstantTable.ReadInt32(20064), hasMiddle)));

            // Picks one of five formulas from the two flags; the threshold check runs first and
            // overrides the flags.
            double ComputeOffset(double elevation, bool first, bool second)
            {
                // The test adds margin while the plain branch below does not; below the threshold
                // the result depends only on thickness and spacing.
                if (elevation - baseOffset + margin < thickness * ConstantTable.ReadDouble(21136) + spacing)
                    return thickness * ConstantTable.ReadDouble(21144) + spacing;
                // Worked example: elevation 10, baseOffset 2, spacing 0.25, thickness 0.5 gives 10
                // − 2 + 0.25 + 0.5 = 8.75.
                if (!first && !second)
                    return elevation - baseOffset + spacing + thickness;
                // Same as the plain case plus a fixed table amount.
                if (first && !second)
                    return elevation - baseOffset + spacing + thickness + ConstantTable.ReadDouble(21152);
                // Reached only when second is true and first is false; with the numbers above and
                // margin 1 this gives 9.75.
                if (!first)
                    return elevation - baseOffset + spacing + thickness + margin;
                // Both flags true: the result ignores elevation entirely.
                return thickness * ConstantTable.ReadDouble(21160) + spacing;
            }
        }

        /// <summary>
        /// Two-row flag variant: each of three columns combines an elevation, an insert length and
        /// the two flags at that column, then raw, adjusted and rounded values are written.
        /// </summary>
        internal static bool EvaluateDetachType2(FamilyInstance family)
        {
            double baseOffset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89779), ConstantTable.ReadDouble(20068), (ParameterScope)ConstantTable.ReadInt32(20076));
            double thickness = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89831), ConstantTable.ReadDouble(20080), (ParameterScope)ConstantTable.ReadInt32(20088));
            double spacing = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89882), ConstantTable.ReadDouble(20092), (ParameterScope)ConstantTable.ReadInt32(20100));
            double overhang = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90418), ConstantTable.ReadDouble(20104), (ParameterScope)ConstantTable.ReadInt32(20112));
            double clearance = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90461), ConstantTable.ReadDouble(20116), (ParameterScope)ConstantTable.ReadInt32(20124));
            double increment = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89925), ConstantTable.ReadDouble(20128), (ParameterScope)ConstantTable.ReadInt32(20136));
            bool hasMiddle = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(89964), ConstantTable.ReadInt32(20140) != 0, (ParameterScope)ConstantTable.ReadInt32(20144));
            // Element i of elevations, inserts and each flag row all refer to the same column i,
            // because the tables are indexed in parallel.
            double[] elevations = TopElevations.Select(ReadDoubleParam).ToArray();
            // Produces one bool array per T2 row, so flagRows[row][column] mirrors
            // T2DetachParams[row][column].
            bool[][] flagRows = T2DetachParams.Select(ReadFlagRow).ToArray();
            double[] inserts = Inserts.Select(ReadLengthParam).ToArray();
            // Floor values returned by ComputeSpan when an offset is too small; which one applies
            // depends on the flags.
            double thresholdB = thickness * ConstantTable.ReadDouble(20148) + spacing;
            // thresholdA exceeds thresholdB by clearance; with clearance 0.3 and thresholdB 2.0 it
            // is 2.3.
            double thresholdA = thresholdB + clearance;
            // Uses overhang instead of spacing and is the floor for the first-only flag case.
            double thresholdC = thickness * ConstantTable.ReadDouble(20156) + overhang;
            double[] values = new double[ConstantTable.ReadInt32(20164)];
            // Column bounds come from ConstantTable; TopElevations, Inserts and both flag rows
            // must be at least that long or indexing throws.
            for (int column = ConstantTable.ReadInt32(20168); column < ConstantTable.ReadInt32(20184); column += ConstantTable.ReadInt32(20180))
            {
                // values must be filled here before ResolveColumnValue reads it in the write
                // expression below.
                values[column] = ComputeSpan(flagRows[ConstantTable.ReadInt32(20172)][column], flagRows[ConstantTable.ReadInt32(20176)][column], elevations[column], inserts[column]);
            }
            // Only three fixed indexes are rounded, matching the three rounded parameters written
            // below.
            double rounded1 = values[ConstantTable.ReadInt32(20188)].RoundToIncrement(increment);
            double rounded2 = values[ConstantTable.ReadInt32(20192)].RoundToIncrement(increment);
            double rounded3 = values[ConstantTable.ReadInt32(20196)].RoundToIncrement(increment);
            // All nine writes run regardless of failures; the first four are combined as ints with
            // a table seed, the rest as bools.
            bool updated = (ConstantTable.ReadInt32(20200)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90238), values[ConstantTable.ReadInt32(20204)], ConstantTable.ReadInt32(20208) != 0, (ParameterScope)ConstantTable.ReadInt32(20212)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90257), values[ConstantTable.ReadInt32(20216)], ConstantTable.ReadInt32(20220) != 0, (ParameterScope)ConstantTable.ReadInt32(20224)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90276), values[ConstantTable.ReadInt32(20228)], ConstantTable.ReadInt32(20232) != 0, (ParameterScope)ConstantTable.ReadInt32(20236)) ? 1 : 0)
                    & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90494), ResolveColumnValue(ConstantTable.ReadInt32(20240)), ConstantTable.ReadInt32(20244) != 0, (ParameterScope)ConstantTable.ReadInt32(20248)) ? 1 : 0)) != 0
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90513), ResolveColumnValue(ConstantTable.ReadInt32(20252)), ConstantTable.ReadInt32(20256) != 0, (ParameterScope)ConstantTable.ReadInt32(20260))
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90532), ResolveColumnValue(ConstantTable.ReadInt32(20264)), ConstantTable.ReadInt32(20268) != 0, (ParameterScope)ConstantTable.ReadInt32(20272))
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90295), rounded1, ConstantTable.ReadInt32(20276) != 0, (ParameterScope)ConstantTable.ReadInt32(20280))
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90336), rounded2, ConstantTable.ReadInt32(20284) != 0, (ParameterScope)ConstantTable.ReadInt32(20288))
                & RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90377), rounded3, ConstantTable.ReadInt32(20292) != 0, (ParameterScope)ConstantTable.ReadInt32(20296));
            // Adds overhang and clearance to the value list compared with type 1, so the list is
            // longer and later positions shift.
            object[] detachValues = new object[ConstantTable.ReadInt32(20300)];
            detachValues[ConstantTable.ReadInt32(20304)] = spacing;
            detachValues[ConstantTable.ReadInt32(20308)] = overhang;
            detachValues[ConstantTable.ReadInt32(20312)] = clearance;
            detachValues[ConstantTable.ReadInt32(20316)] = rounded1;
            // Same middle-slot rule as type 1.
            detachValues[ConstantTable.ReadInt32(20320)] = hasMiddle ? rounded2 : ConstantTable.ReadDouble(20324);
            detachValues[ConstantTable.ReadInt32(20332)] = rounded3;
            // Extras count comes from a different table entry than in the other evaluators.
            return updated & DetachHelper.ApplyDetachValues(family, detachValues.Concat(BuildExtraValues(family, ConstantTable.ReadInt32(20336), hasMiddle)));

            // Reader for TopElevations entries with its own table value and scope.
            double ReadDoubleParam(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(73868), (ParameterScope)ConstantTable.ReadInt32(73876));
            }

            // Maps one row of names to one row of flags in the same order.
            bool[] ReadFlagRow(string[] row)
            {
                return row.Select(ReadBoolParam).ToArray();
            }

            bool ReadBoolParam(string name)
            {
                return RevitExtensions.GetParameterValue<bool>(family, name, ConstantTable.ReadInt32(73880) != 0, (ParameterScope)ConstantTable.ReadInt32(73884));
            }

            double ReadLengthParam(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(73888), (ParameterScope)ConstantTable.ReadInt32(73896));
            }

            // Chooses a formula from the two flags and floors small offsets to a threshold.
            double ComputeSpan(bool first, bool second, double elevation, double insert)
            {
                // Offset relative to the base, used both for the threshold test and in the result.
                double offset = elevation - baseOffset;
                // Both false: example thresholdA 4, offset 10, spacing 0.5, thickness 1, insert
                // 0.25 gives 11.75; offset 3 returns 4.
                if (!first && !second)
                {
                    // Written as !(x < t), so a NaN offset fails the comparison and takes the
                    // formula branch, producing NaN.
                    if (!(offset < thresholdA))
                        return offset + spacing + thickness + insert;
                    return thresholdA;
                }
                // The both-false case has already returned, so this branch needs second true and
                // first equal to the table flag.
                if ((first ? 1 : 0) == ConstantTable.ReadInt32(73900) & second)
                {
                    if (!(offset < thresholdB))
                        return offset + spacing + thickness + insert;
                    return thresholdB;
                }
                // First-only case subtracts clearance and adds overhang instead of spacing.
                if (first && !second)
                {
                    if (!(offset < thresholdC))
                        return offset - clearance + overhang + thickness + insert;
                    return thresholdC;
                }
                // Any remaining flag combination returns thresholdA regardless of offset.
                return thresholdA;
            }

            // Adjusts a computed column value for the first-true, second-false case only; used for
            // 90494/90513/90532.
            double ResolveColumnValue(int column)
            {
                // Row indexes come from ConstantTable and need not match the row order ComputeSpan
                // used.
                if (!flagRows[ConstantTable.ReadInt32(73904)][column] && !flagRows[ConstantTable.ReadInt32(73908)][column])
                    return values[column];
                // Example: value 11.75, spacing 0.5, clearance 0.3, overhang 0.2 gives 12.35.
                if (flagRows[ConstantTable.ReadInt32(73912)][column] && !flagRows[ConstantTable.ReadInt32(73916)][column])
                    return values[column] + spacing + clearance - overhang;
                // Every other combination passes the value through unchanged.
                return values[column];
            }
        }

        /// <summary>
        /// Three-flag variant: a flag matrix from T3DetachParams drives per-row widths and offsets,
        /// which are combined with nominal sizes and extra offsets into three positions before
        /// writing.
        /// </summary>
        internal static bool EvaluateDetachType3(FamilyInstance family)
        {
            double baseOffset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89779), ConstantTable.ReadDouble(20340), (ParameterScope)ConstantTable.ReadInt32(20348));
            double thickness = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89831), ConstantTable.ReadDouble(20352), (ParameterScope)ConstantTable.ReadInt32(20360));
            // Read before the scalar inputs; ReadNominalSize captures only family, so order does
            // not matter here.
            double[] nominalSizes = TopElevations.Select(ReadNominalSize).ToArray();
            double spacing = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89882), ConstantTable.ReadDouble(20364), (ParameterScope)ConstantTable.ReadInt32(20372));
            double overhang = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90418), ConstantTable.ReadDouble(20376), (ParameterScope)ConstantTable.ReadInt32(20384));
            double inset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90551), ConstantTable.ReadDouble(20388), (ParameterScope)ConstantTable.ReadInt32(20396));
            double clearance = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90461), ConstantTable.ReadDouble(20400), (ParameterScope)ConstantTable.ReadInt32(20408));
            double gap = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90594), ConstantTable.ReadDouble(20412), (ParameterScope)ConstantTable.ReadInt32(20420));
            double increment = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89925), ConstantTable.ReadDouble(20424), (ParameterScope)ConstantTable.ReadInt32(20432));
            bool hasMiddle = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(89964), ConstantTable.ReadInt32(20436) != 0, (ParameterScope)ConstantTable.ReadInt32(20440));
            // Row and column counts, starts and steps all come from ConstantTable; T3DetachParams
            // must cover every index the loops produce.
            bool[][] flagMatrix = new bool[ConstantTable.ReadInt32(20444)][];
            for (int row = ConstantTable.ReadInt32(20448); row < ConstantTable.ReadInt32(20480); row += ConstantTable.ReadInt32(20476))
            {
                flagMatrix[row] = new bool[ConstantTable.ReadInt32(20452)];
                for (int column = ConstantTable.ReadInt32(20456); column < ConstantTable.ReadInt32(20472); column += ConstantTable.ReadInt32(20468))
                {
                    // Each cell reads one named flag; the same table value and scope are used for
                    // every cell.
                    flagMatrix[row][column] = RevitExtensions.GetParameterValue<bool>(family, T3DetachParams[row][column], ConstantTable.ReadInt32(20460) != 0, (ParameterScope)ConstantTable.ReadInt32(20464));
                }
            }
            // One width and one offset per matrix row, in row order, so index i in both arrays
            // refers to row i.
            double[] segmentWidths = flagMatrix.Select(SegmentWidthFromFlags).ToArray();
            double[] segmentOffsets = flagMatrix.Select(SegmentOffsetFromFlags).ToArray();
            // Indexed in parallel with the matrix rows by ComputePosition.
            double[] extraOffsets = Inserts.Select(ReadExtraOffset).ToArray();
            // Enumerable.Range takes a start and a count, not an end; every index produced must be
            // valid for all four arrays used by ComputePosition.
            double[] positions = Enumerable.Range(ConstantTable.ReadInt32(20484), ConstantTable.ReadInt32(20488)).Select(ComputePosition).ToArray();
            // positions must exist before ResolveFlagPosition is called in the write expression
            // below.
            double rounded1 = positions[ConstantTable.ReadInt32(20492)].RoundToIncrement(increment);
            double rounded2 = positions[ConstantTable.ReadInt32(20496)].RoundToIncrement(increment);
            double rounded3 = positions[ConstantTable.ReadInt32(20500)].RoundToIncrement(increment);
            // Unlike types 1 and 2, all nine results are combined as ints before the single != 0
            // test.
            bool updated = (ConstantTable.ReadInt32(20504)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90238), positions[ConstantTable.ReadInt32(20508)], ConstantTable.ReadInt32(20512) != 0, (ParameterScope)ConstantTable.ReadInt32(20516)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90257), positions[ConstantTable.ReadInt32(20520)], ConstantTable.ReadInt32(20524) != 0, (ParameterScope)ConstantTable.ReadInt32(20528)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90276), positions[ConstantTable.ReadInt32(20532)], ConstantTable.ReadInt32(20536) != 0, (ParameterScope)ConstantTable.ReadInt32(20540)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90494), ResolveFlagPosition(ConstantTable.ReadInt32(20544)), ConstantTable.ReadInt32(20548) != 0, (ParameterScope)ConstantTable.ReadInt32(20552)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90513), ResolveFlagPosition(ConstantTable.ReadInt32(20556)), ConstantTable.ReadInt32(20560) != 0, (ParameterScope)ConstantTable.ReadInt32(20564)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90532), ResolveFlagPosition(ConstantTable.ReadInt32(20568)), ConstantTable.ReadInt32(20572) != 0, (ParameterScope)ConstantTable.ReadInt32(20576)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90295), rounded1, ConstantTable.ReadInt32(20580) != 0, (ParameterScope)ConstantTable.ReadInt32(20584)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90336), rounded2, ConstantTable.ReadInt32(20588) != 0, (ParameterScope)ConstantTable.ReadInt32(20592)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90377), rounded3, ConstantTable.ReadInt32(20596) != 0, (ParameterScope)ConstantTable.ReadInt32(20600)) ? 1 : 0)) != 0;
            // Adds inset and gap to the list compared with type 2.
            object[] detachValues = new object[ConstantTable.ReadInt32(20604)];
            detachValues[ConstantTable.ReadInt32(20608)] = spacing;
            detachValues[ConstantTable.ReadInt32(20612)] = overhang;
            detachValues[ConstantTable.ReadInt32(20616)] = inset;
            detachValues[ConstantTable.ReadInt32(20620)] = clearance;
            detachValues[ConstantTable.ReadInt32(20624)] = gap;
            detachValues[ConstantTable.ReadInt32(20628)] = rounded1;
            detachValues[ConstantTable.ReadInt32(20632)] = hasMiddle ? rounded2 : ConstantTable.ReadDouble(20636);
            detachValues[ConstantTable.ReadInt32(20644)] = rounded3;
            // Same apply pattern as the other evaluators with this type's extras count.
            return updated & DetachHelper.ApplyDetachValues(family, detachValues.Concat(BuildExtraValues(family, ConstantTable.ReadInt32(20648), hasMiddle)));

            double ReadNominalSize(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(73920), (ParameterScope)ConstantTable.ReadInt32(73928));
            }

            double ReadExtraOffset(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(73932), (ParameterScope)ConstantTable.ReadInt32(73940));
            }

            // Conditions are tested top to bottom and the first match wins; the flag indexes and
            // multipliers come from ConstantTable.
            double SegmentWidthFromFlags(bool[] flags)
            {
                // Added terms shrink as flags turn on: spacing+clearance+gap, then
                // spacing+clearance, then spacing alone.
                if (!flags[ConstantTable.ReadInt32(73944)] && !flags[ConstantTable.ReadInt32(73948)])
                    return thickness * ConstantTable.ReadDouble(73952) + spacing + clearance + gap;
                if (!flags[ConstantTable.ReadInt32(73960)] && !flags[ConstantTable.ReadInt32(73964)] && flags[ConstantTable.ReadInt32(73968)])
                    return thickness * ConstantTable.ReadDouble(73972) + spacing + clearance;
                if (!flags[ConstantTable.ReadInt32(73980)] && flags[ConstantTable.ReadInt32(73984)] && flags[ConstantTable.ReadInt32(73988)])
                    return thickness * ConstantTable.ReadDouble(73992) + spacing;
                // First-flag cases switch from spacing to overhang, and then to inset.
                if (flags[ConstantTable.ReadInt32(74000)] && !flags[ConstantTable.ReadInt32(74004)] && !flags[ConstantTable.ReadInt32(74008)])
                    return thickness * ConstantTable.ReadDouble(74012) + overhang + gap;
                if (flags[ConstantTable.ReadInt32(74020)] && !flags[ConstantTable.ReadInt32(74024)] && flags[ConstantTable.ReadInt32(74028)])
                    return thickness * ConstantTable.ReadDouble(74032) + overhang;
                if (flags[ConstantTable.ReadInt32(74040)] && flags[ConstantTable.ReadInt32(74044)] && !flags[ConstantTable.ReadInt32(74048)])
                    return thickness * ConstantTable.ReadDouble(74052) + inset;
                // Fallback for unmatched combinations, same terms as the first branch.
                return thickness * ConstantTable.ReadDouble(74060) + spacing + clearance + gap;
            }

            // Offset added to each nominal size, chosen by a cascade on the three flags.
            double SegmentOffsetFromFlags(bool[] flags)
            {
                bool first = flags[ConstantTable.ReadInt32(74068)];
                bool second = flags[ConstantTable.ReadInt32(74072)];
                bool third = flags[ConstantTable.ReadInt32(74076)];
                // First flag false: third and second are ignored.
                if (!first)
                    return thickness + spacing;
                // This and the next branch return the same value, so the third flag has no effect
                // once first is true and second false.
                if (!second && !third)
                    return thickness + overhang - clearance;
                if (!second)
                    return thickness + overhang - clearance;
                // Example: thickness 1, inset 0.6, clearance 0.1, gap 0.2 gives 1.3.
                if (!third)
                    return thickness + inset - clearance - gap;
                // All three flags true falls back to the first-false value.
                return thickness + spacing;
            }

            // Passes the row width and the summed position (nominal size minus base plus offset
            // plus extra) to SharedValueHolder125.Invoke.
            double ComputePosition(int index)
            {
                return SharedValueHolder125.Invoke(segmentWidths[index], nominalSizes[index] - baseOffset + segmentOffsets[index] + extraOffsets[index]);
            }

            // The two adjustments are the exact negation of what SegmentOffsetFromFlags adds
            // beyond thickness+spacing for the same flag pattern.
            double ResolveFlagPosition(int index)
            {
                bool[] flags = flagMatrix[index];
                bool first = flags[ConstantTable.ReadInt32(74080)];
                bool second = flags[ConstantTable.ReadInt32(74084)];
                bool third = flags[ConstantTable.ReadInt32(74088)];
                // Example: position 5, spacing 0.5, clearance 0.1, overhang 0.4 gives 5.2.
                if (first && !second)
                    return positions[index] + spacing + clearance - overhang;
                // & binds tighter than &&, so this reads (first & second) && !third.
                if (first & second && !third)
                    return positions[index] + spacing + clearance + gap - inset;
                // All other patterns leave the position unchanged.
                return positions[index];
            }
        }

        /// <summary>
        /// Four-flag variant of the type 3 flow with extra depth and cover inputs; it is private,
        /// unlike the other three evaluators.
        /// </summary>
        private static bool EvaluateDetachType4(FamilyInstance family)
        {
            double baseOffset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89779), ConstantTable.ReadDouble(20652), (ParameterScope)ConstantTable.ReadInt32(20660));
            double thickness = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89831), ConstantTable.ReadDouble(20664), (ParameterScope)ConstantTable.ReadInt32(20672));
            double[] nominalSizes = TopElevations.Select(ReadNominalSize).ToArray();
            double spacing = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89882), ConstantTable.ReadDouble(20676), (ParameterScope)ConstantTable.ReadInt32(20684));
            double overhang = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90418), ConstantTable.ReadDouble(20688), (ParameterScope)ConstantTable.ReadInt32(20696));
            double inset = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90551), ConstantTable.ReadDouble(20700), (ParameterScope)ConstantTable.ReadInt32(20708));
            // depth and cover only enter the formulas for the fourth-flag cases.
            double depth = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90627), ConstantTable.ReadDouble(20712), (ParameterScope)ConstantTable.ReadInt32(20720));
            double clearance = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90461), ConstantTable.ReadDouble(20724), (ParameterScope)ConstantTable.ReadInt32(20732));
            double gap = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90594), ConstantTable.ReadDouble(20736), (ParameterScope)ConstantTable.ReadInt32(20744));
            double cover = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90670), ConstantTable.ReadDouble(20748), (ParameterScope)ConstantTable.ReadInt32(20756));
            double increment = RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(89925), ConstantTable.ReadDouble(20760), (ParameterScope)ConstantTable.ReadInt32(20768));
            bool hasMiddle = RevitExtensions.GetParameterValue<bool>(family, ParameterIds.ReadString(89964), ConstantTable.ReadInt32(20772) != 0, (ParameterScope)ConstantTable.ReadInt32(20776));
            // T4DetachParams rows have four names, so the column bound taken from ConstantTable
            // must not exceed that.
            bool[][] flagMatrix = new bool[ConstantTable.ReadInt32(20780)][];
            for (int row = ConstantTable.ReadInt32(20784); row < ConstantTable.ReadInt32(20816); row += ConstantTable.ReadInt32(20812))
            {
                flagMatrix[row] = new bool[ConstantTable.ReadInt32(20788)];
                for (int column = ConstantTable.ReadInt32(20792); column < ConstantTable.ReadInt32(20808); column += ConstantTable.ReadInt32(20804))
                {
                    flagMatrix[row][column] = RevitExtensions.GetParameterValue<bool>(family, T4DetachParams[row][column], ConstantTable.ReadInt32(20796) != 0, (ParameterScope)ConstantTable.ReadInt32(20800));
                }
            }
            // Named offsets here but computed like type 3's segmentOffsets; ComputePosition adds
            // them to the nominal size.
            double[] offsets = flagMatrix.Select(SegmentSpanFromFlags).ToArray();
            // Widths are passed as the first argument to SharedValueHolder125.Invoke, matching
            // type 3.
            double[] segmentWidths = flagMatrix.Select(SegmentTotalFromFlags).ToArray();
            double[] extraOffsets = Inserts.Select(ReadExtraOffset).ToArray();
            // Same Range start/count rule as in type 3.
            double[] positions = Enumerable.Range(ConstantTable.ReadInt32(20820), ConstantTable.ReadInt32(20824)).Select(ComputePosition).ToArray();
            double rounded1 = positions[ConstantTable.ReadInt32(20828)].RoundToIncrement(increment);
            double rounded2 = positions[ConstantTable.ReadInt32(20832)].RoundToIncrement(increment);
            double rounded3 = positions[ConstantTable.ReadInt32(20836)].RoundToIncrement(increment);
            // Nine writes, all attempted, combined as ints before the != 0 test.
            bool updated = (ConstantTable.ReadInt32(20840)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90238), positions[ConstantTable.ReadInt32(20844)], ConstantTable.ReadInt32(20848) != 0, (ParameterScope)ConstantTable.ReadInt32(20852)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90257), positions[ConstantTable.ReadInt32(20856)], ConstantTable.ReadInt32(20860) != 0, (ParameterScope)ConstantTable.ReadInt32(20864)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90276), positions[ConstantTable.ReadInt32(20868)], ConstantTable.ReadInt32(20872) != 0, (ParameterScope)ConstantTable.ReadInt32(20876)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90494), ResolveFlagPosition(ConstantTable.ReadInt32(20880)), ConstantTable.ReadInt32(20884) != 0, (ParameterScope)ConstantTable.ReadInt32(20888)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90513), ResolveFlagPosition(ConstantTable.ReadInt32(20892)), ConstantTable.ReadInt32(20896) != 0, (ParameterScope)ConstantTable.ReadInt32(20900)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90532), ResolveFlagPosition(ConstantTable.ReadInt32(20904)), ConstantTable.ReadInt32(20908) != 0, (ParameterScope)ConstantTable.ReadInt32(20912)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90295), rounded1, ConstantTable.ReadInt32(20916) != 0, (ParameterScope)ConstantTable.ReadInt32(20920)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90336), rounded2, ConstantTable.ReadInt32(20924) != 0, (ParameterScope)ConstantTable.ReadInt32(20928)) ? 1 : 0)
                & (RevitExtensions.TrySetParameterValue(family, ParameterIds.ReadString(90377), rounded3, ConstantTable.ReadInt32(20932) != 0, (ParameterScope)ConstantTable.ReadInt32(20936)) ? 1 : 0)) != 0;
            // Longest fixed list of the four evaluators: adds depth and cover after inset.
            object[] detachValues = new object[ConstantTable.ReadInt32(20940)];
            detachValues[ConstantTable.ReadInt32(20944)] = spacing;
            detachValues[ConstantTable.ReadInt32(20948)] = overhang;
            detachValues[ConstantTable.ReadInt32(20952)] = inset;
            detachValues[ConstantTable.ReadInt32(20956)] = depth;
            detachValues[ConstantTable.ReadInt32(20960)] = clearance;
            detachValues[ConstantTable.ReadInt32(20964)] = gap;
            detachValues[ConstantTable.ReadInt32(20968)] = cover;
            detachValues[ConstantTable.ReadInt32(20972)] = rounded1;
            // Same middle-slot rule as the other evaluators.
            detachValues[ConstantTable.ReadInt32(20976)] = hasMiddle ? rounded2 : ConstantTable.ReadDouble(20980);
            detachValues[ConstantTable.ReadInt32(20988)] = rounded3;
            return updated & DetachHelper.ApplyDetachValues(family, detachValues.Concat(BuildExtraValues(family, ConstantTable.ReadInt32(20992), hasMiddle)));

            double ReadNominalSize(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(74092), (ParameterScope)ConstantTable.ReadInt32(74100));
            }

            double ReadExtraOffset(string name)
            {
                return RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(74104), (ParameterScope)ConstantTable.ReadInt32(74112));
            }

            // Cascade stops at the first false flag; each later flag adds a deeper term with more
            // subtractions.
            double SegmentSpanFromFlags(bool[] flags)
            {
                bool first = flags[ConstantTable.ReadInt32(74116)];
                bool second = flags[ConstantTable.ReadInt32(74120)];
                bool third = flags[ConstantTable.ReadInt32(74124)];
                bool fourth = flags[ConstantTable.ReadInt32(74128)];
                // First flag false: the remaining flags are ignored.
                if (!first)
                    return thickness + spacing;
                if (!second)
                    return thickness + overhang - clearance;
                if (!third)
                    return thickness + inset - clearance - gap;
                // Example: thickness 1, depth 2, clearance 0.1, gap 0.2, cover 0.3 gives 2.4.
                if (!fourth)
                    return thickness + depth - clearance - gap - cover;
                // All four true falls back to the first-false value.
                return thickness + spacing;
            }

            // Eleven ordered patterns with first match winning; multipliers and flag indexes come
            // from ConstantTable.
            double SegmentTotalFromFlags(bool[] flags)
            {
                // Both leading flags false: full spacing+clearance+gap+cover.
                if (!flags[ConstantTable.ReadInt32(74132)] && !flags[ConstantTable.ReadInt32(74136)])
                    return thickness * ConstantTable.ReadDouble(74140) + spacing + clearance + gap + cover;
                if (!flags[ConstantTable.ReadInt32(74148)] && !flags[ConstantTable.ReadInt32(74152)] && flags[ConstantTable.ReadInt32(74156)])
                    return thickness * ConstantTable.ReadDouble(74160) + spacing + clearance + gap;
                if (!flags[ConstantTable.ReadInt32(74168)] && !flags[ConstantTable.ReadInt32(74172)] && flags[ConstantTable.ReadInt32(74176)] && flags[ConstantTable.ReadInt32(74180)])
                    return thickness * ConstantTable.ReadDouble(74184) + spacing + clearance;
                if (!flags[ConstantTable.ReadInt32(74192)] && flags[ConstantTable.ReadInt32(74196)] && flags[ConstantTable.ReadInt32(74200)] && flags[ConstantTable.ReadInt32(74204)])
                    return thickness * ConstantTable.ReadDouble(74208) + spacing;
                if (flags[ConstantTable.ReadInt32(74216)] && !flags[ConstantTable.ReadInt32(74220)] && !flags[ConstantTable.ReadInt32(74224)])
                    return thickness * ConstantTable.ReadDouble(74228) + overhang + gap + cover;
                if (flags[ConstantTable.ReadInt32(74236)] && !flags[ConstantTable.ReadInt32(74240)] && !flags[ConstantTable.ReadInt32(74244)] && flags[ConstantTable.ReadInt32(74248)])
                    return thickness * ConstantTable.ReadDouble(74252) + overhang;
                if (flags[ConstantTable.ReadInt32(74260)] && !flags[ConstantTable.ReadInt32(74264)] && flags[ConstantTable.ReadInt32(74268)] && flags[ConstantTable.ReadInt32(74272)])
                    return thickness * ConstantTable.ReadDouble(74276) + overhang;
                if (flags[ConstantTable.ReadInt32(74284)] && flags[ConstantTable.ReadInt32(74288)] && !flags[ConstantTable.ReadInt32(74292)] && !flags[ConstantTable.ReadInt32(74296)])
                    return thickness * ConstantTable.ReadDouble(74300) + inset + cover;
                if (flags[ConstantTable.ReadInt32(74308)] && flags[ConstantTable.ReadInt32(74312)] && !flags[ConstantTable.ReadInt32(74316)] && flags[ConstantTable.ReadInt32(74320)])
                    return thickness * ConstantTable.ReadDouble(74324) + inset;
                // Three leading flags true, fourth false: depth replaces the other terms.
                if (flags[ConstantTable.ReadInt32(74332)] && flags[ConstantTable.ReadInt32(74336)] && flags[ConstantTable.ReadInt32(74340)] && !flags[ConstantTable.ReadInt32(74344)])
                    return thickness * ConstantTable.ReadDouble(74348) + depth;
                // Fallback for unmatched patterns, same terms as the first branch.
                return thickness * ConstantTable.ReadDouble(74356) + spacing + clearance + gap + cover;
            }

            // Same combination as type 3, using this type's offsets and widths.
            double ComputePosition(int index)
            {
                return SharedValueHolder125.Invoke(segmentWidths[index], nominalSizes[index] - baseOffset + offsets[index] + extraOffsets[index]);
            }

            // Each adjustment negates what SegmentSpanFromFlags adds beyond thickness+spacing for
            // the same flags.
            double ResolveFlagPosition(int index)
            {
                bool[] flags = flagMatrix[index];
                bool first = flags[ConstantTable.ReadInt32(74364)];
                bool second = flags[ConstantTable.ReadInt32(74368)];
                bool third = flags[ConstantTable.ReadInt32(74372)];
                bool fourth = flags[ConstantTable.ReadInt32(74376)];
                // First flag false: position passes through unchanged.
                if (!first)
                    return positions[index];
                if (!second)
                    return positions[index] + spacing + clearance - overhang;
                if (!third)
                    return positions[index] + spacing + clearance + gap - inset;
                // Example: position 5, spacing 0.5, clearance 0.1, gap 0.2, cover 0.3, depth 2
                // gives 4.1.
                if (!fourth)
                    return positions[index] + spacing + clearance + gap + cover - depth;
                // All four true leaves the position unchanged.
                return positions[index];
            }
        }

        /// <summary>
        /// Extension usable only inside this class; a non-positive or tiny increment, as judged by
        /// the table threshold, disables rounding.
        /// </summary>
        private static double RoundToIncrement(this double value, double increment)
        {
            // Also catches a parameter that was not set and fell back to a small table value.
            if (increment <= ConstantTable.ReadDouble(20996))
            {
                return value;
            }
            // Example: value 7.3, increment 0.5 passes 14.6 to SentinelHolder066.Invoke; the
            // result is a multiple of 0.5 whenever Invoke returns a whole number.
            return SentinelHolder066.Invoke(value / increment) * increment;
        }

        /// <summary>
        /// Builds the trailing part of the apply list; the order of Add calls is the order
        /// ApplyDetachValues receives after the fixed values.
        /// </summary>
        private static List<object> BuildExtraValues(FamilyInstance family, int count, bool hasMiddle)
        {
            List<object> values = new List<object>();
            // Always added first, whether or not hasMiddle is set.
            values.Add(RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90703), ConstantTable.ReadDouble(21004), (ParameterScope)ConstantTable.ReadInt32(21012)));
            if (hasMiddle)
            {
                // Present only with a middle part, which shifts every later entry by one.
                values.Add(RevitExtensions.GetParameterValue<double>(family, ParameterIds.ReadString(90738), ConstantTable.ReadDouble(21016), (ParameterScope)ConstantTable.ReadInt32(21024)));
            }
            // side runs over an inclusive range from ConstantTable; each selected side adds four
            // flags.
            for (int side = ConstantTable.ReadInt32(21028); side <= ConstantTable.ReadInt32(21076); side += ConstantTable.ReadInt32(21072))
            {
                // With hasMiddle true every side is included; otherwise a side is included only
                // when its match against the table value equals the table flag.
                if ((side == ConstantTable.ReadInt32(21032) ? 1 : 0) == ConstantTable.ReadInt32(21036) | hasMiddle)
                {
                    // Names are built by inserting side into ParameterIds format templates.
                    values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(90779), side), ConstantTable.ReadInt32(21040) != 0, (ParameterScope)ConstantTable.ReadInt32(21044)));
                    values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(90810), side), ConstantTable.ReadInt32(21048) != 0, (ParameterScope)ConstantTable.ReadInt32(21052)));
                    values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(90845), side), ConstantTable.ReadInt32(21056) != 0, (ParameterScope)ConstantTable.ReadInt32(21060)));
                    values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(90878), side), ConstantTable.ReadInt32(21064) != 0, (ParameterScope)ConstantTable.ReadInt32(21068)));
                }
            }
            // Inclusive upper bound count, so count equal to the start still adds one group of
            // four values.
            for (int index = ConstantTable.ReadInt32(21080); index <= count; index += ConstantTable.ReadInt32(21132))
            {
                values.Add(RevitExtensions.GetParameterValue<double>(family, string.Format(ParameterIds.ReadString(90899), index), ConstantTable.ReadDouble(21084), (ParameterScope)ConstantTable.ReadInt32(21092)));
                // One specific count/index pair uses a fixed name instead of the formatted one.
                string name = count == ConstantTable.ReadInt32(21096) && index == ConstantTable.ReadInt32(21100)
                    ? ParameterIds.ReadString(90965)
                    : string.Format(ParameterIds.ReadString(90932), index);
                // Both name choices are read with the same table value and scope.
                values.Add(RevitExtensions.GetParameterValue<double>(family, name, ConstantTable.ReadDouble(21104), (ParameterScope)ConstantTable.ReadInt32(21112)));
                values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(91008), index), ConstantTable.ReadInt32(21116) != 0, (ParameterScope)ConstantTable.ReadInt32(21120)));
                values.Add(RevitExtensions.GetParameterValue<bool>(family, string.Format(ParameterIds.ReadString(91043), index), ConstantTable.ReadInt32(21124) != 0, (ParameterScope)ConstantTable.ReadInt32(21128)));
            }
            // Returns boxed doubles and bools mixed in one list, in the order added.
            return values;
        }
    }
}
