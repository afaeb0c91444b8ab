using System;

namespace alleBex.Core.Revit.Settings
{
    internal static class LabelTextExtensions
    {
        /// <summary>
        /// The label that describes a property's untracked change: the label itself.
        /// </summary>
        internal static string ToAdjustedLabelText<T>(this string label, string propertyName, Func<T, string> selector) => label;
    }
}
