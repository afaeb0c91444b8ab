using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utility.Extensions
{
    /// <summary>
    /// The look-ups that the location and point tools make on types, enums and colours.
    /// </summary>
    internal static class LocationExtensions
    {
        /// <summary>
        /// Whether the name is the type's full name, its family's name and its own joined by ": ".
        /// </summary>
        internal static bool MatchesFullname(this ElementType elementType, string fullName)
            => string.Equals(string.Concat(elementType.FamilyName, ": ", elementType.Name), fullName);

        /// <summary>
        /// The text that names the enum value.
        /// </summary>
        internal static string GetDescription<T>(this T value) where T : struct, Enum
            => value.ToString();

        /// <summary>
        /// The named colour that the colour is; a colour with no name gives 0.
        /// </summary>
        internal static System.Drawing.KnownColor ToNet(this System.Drawing.Color color) => color.ToKnownColor();

        /// <summary>
        /// The colour that a colour name designates.
        /// </summary>
        internal static System.Drawing.Color GetColorFromDesignation(this string designation) => System.Drawing.Color.FromName(designation);

        /// <summary>
        /// Every value of the enum with the text that names it.
        /// </summary>
        internal static Dictionary<T, string> GetAllLookedupDescriptions<T>(this T value) where T : struct, Enum
            => Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(item => item, item => item.GetDescription());

        /// <summary>
        /// The colour's name without surrounding blanks.
        /// </summary>
        internal static string TrimColorName(this System.Drawing.Color color)
            => color.Name.Trim();
    }
}
