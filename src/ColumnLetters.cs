/*
 * Converts between spreadsheet column letters and column numbers as base 26 with digits 1 to 26
 * and no zero, so ToNumber(FromNumber(n)) returns n for any positive n.
 */
namespace alleBex
{
    /// <summary>
    /// Spreadsheet column letters and column numbers: 1 is A, 26 is Z, 27 is AA.
    /// </summary>
    internal static class ColumnLetters
    {
        internal static string FromNumber(int number)
        {
            // A zero or negative number skips the loop and returns this empty string.
            string letters = "";
            // Subtracting one before each step makes 26 give Z, not A followed by a zero digit.
            // For 26 the loop adds Z, then (26 - 1) / 26 is 0 and the loop ends.
            for (int rest = number; rest > 0; rest = (rest - 1) / 26)
            {
                letters = (char)('A' + (rest - 1) % 26) + letters;
            }
            return letters;
        }

        internal static int ToNumber(string letters)
        {
            int number = 0;
            foreach (char letter in letters.Trim().ToUpperInvariant())
            {
                // Each letter shifts the earlier value one place and adds its 1-to-26 value, so
                // "AB" gives 1 * 26 + 2 = 28.
                number = number * 26 + (letter - 'A' + 1);
            }
            return number;
        }
    }
}
