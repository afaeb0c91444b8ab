using System;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// The display texts of the point tools' choices.
    /// </summary>
    internal static class PointExtensions
    {
        /// <summary>
        /// The text that names the value.
        /// </summary>
        internal static string ToDescription<T>(this T value) where T : struct, Enum
            => value.ToString();
    }
}
