using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        private static readonly IReadOnlyDictionary<AssemblyDetailViewOrientation, string> OrientationLabels;

        private static readonly HashSet<ConnectorType> ConnectorTypes;

        /// <summary>
        /// Backtick that .NET reflection puts in generic type names before the type-parameter
        /// count, so text after it is the arity rather than part of the name.
        /// </summary>
        private const char GenericArityMarker = '`';

        private static readonly HashSet<Autodesk.Revit.DB.BuiltInCategory> ConnectorCategories;

        /// <summary>
        /// Not readonly, so the tolerance can be reassigned at run time; every comparison that
        /// reads it shares the current value.
        /// </summary>
        private static double NumericTolerance;

        private static readonly HashSet<Autodesk.Revit.DB.BuiltInCategory> OtherCategories;

        private const string SharedParameterGuid = "B995509B-4E65-8146-91DF-B7D7CD49365B";

        private static readonly Dictionary<Asti.Autodesk.Revit.PublicDefinitions.PartCutType, string> PartCutLabels;

        public const int DefaultPrecision = 3;

        private static readonly Dictionary<Autodesk.Revit.DB.Fabrication.FabricationPartCompareType, string> FabricationCompareLabels;

        /// <summary>
        /// Lookup is two-level: outer key is the group, inner key the name within it.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, Guid>> GuidsByGroupAndName;

        private const char GenericOpenChar = '<';

        private const char GenericCloseChar = '>';

        private const char PipeSeparator = '|';

        private static readonly Dictionary<Autodesk.Revit.DB.ScheduleFilterType, string> ScheduleFilterLabels;
    }
}
