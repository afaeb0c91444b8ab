// Asti.Autodesk.Revit.* is the same namespace as Talnelia.Autodesk.Revit.*: the files pass values
// of one to members declared with the other.
global using Asti = Talnelia;

using System;

namespace Talnelia.Autodesk.Revit.PublicDefinitions
{
    /// <summary>
    /// Where a parameter is looked up: on the element itself, on its type, on nested elements.
    /// TryGetParameter reads the Instance and Type flags; DataProfileDefinition takes Nested out
    /// of All.
    /// </summary>
    [Flags]
    public enum ParameterScope : byte
    {
        None = 0,
        Instance = 1,
        Type = 2,
        Nested = 4,
        /// <summary>
        /// Instance or type; TryGetParameter finds nothing under a scope without one of them.
        /// </summary>
        Any = Instance | Type,
        Project = Instance | Type,
        All = Instance | Type | Nested,
    }

    /// <summary>
    /// Kind of cut a part takes; its values come from the constant table.
    /// </summary>
    public enum PartCutType
    {
    }

    /// <summary>
    /// Names of the public parameters; each is its own name.
    /// </summary>
    internal static class PublicParameterName
    {
        internal const string Size = nameof(Size);
    }

    /// <summary>
    /// The status parameter's name and the text shown where a value does not apply; each is its
    /// own name.
    /// </summary>
    internal static class Definitions
    {
        internal const string Status_Parameter = nameof(Status_Parameter);

        internal const string NOT_APPLICABLE = nameof(NOT_APPLICABLE);
    }

    /// <summary>
    /// Resource names; each returns its own name.
    /// </summary>
    internal static class alleBex
    {
        internal static string ResourceNameEmbeddedIcon24x24() => nameof(ResourceNameEmbeddedIcon24x24);
    }
}
