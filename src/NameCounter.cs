using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class NameCounter
    {
        /// <summary>
        /// Counts the number at the end of the name up, keeping its width: "P-009" gives "P-010";
        /// a name without a number gets "1" appended.
        /// </summary>
        internal static string Next(string name)
        {
            name = name ?? "";
            Match match = Regex.Match(name, @"\d*$");
            string digits = match.Value;
            string next = digits.Length == 0 ? "1" : (ulong.Parse(digits) + 1).ToString().PadLeft(digits.Length, '0');
            return name.Substring(0, match.Index) + next;
        }
    }
}
