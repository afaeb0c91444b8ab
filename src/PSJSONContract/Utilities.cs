using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PSJSONContract
{
    /// <summary>
    /// Texts of the JSON readers' and writers' failures.
    /// </summary>
    internal static class JSONUtilities
    {
        /// <summary>
        /// The messages of the exception and of its inner exceptions, one a line.
        /// </summary>
        internal static string GetErrorMessages(Exception exception)
        {
            List<string> messages = new List<string>();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                messages.Add(current.Message);
            }
            return string.Join(Environment.NewLine, messages);
        }
    }

    internal static class FileUtilities
    {
        /// <summary>
        /// Writes the text to the file, creating its folder when it is missing.
        /// </summary>
        internal static void WriteAllTextToFile(string filePath, string text)
        {
            string folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(filePath, text);
        }
    }

    internal static class CausesAction
    {
        internal static bool StringIsNullEmptyOrWhitespace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }

    internal static class GetAppObject
    {
        /// <summary>
        /// The culture that the labels are shown in.
        /// </summary>
        internal static CultureInfo CurrentUsSlashAdShotTimeCulture()
        {
            return CultureInfo.CurrentUICulture;
        }
    }

    internal static class SanitizeRes
    {
        /// <summary>
        /// A field name as the localisation sheet's columns write it: letters, digits and
        /// underscores only.
        /// </summary>
        internal static string AlterStringForSSResourceColumnFieldName(string fieldName, CultureInfo culture)
        {
            return new string(fieldName.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());
        }
    }

    /// <summary>
    /// A localisation sheet: one row per field name, one column per culture.
    /// </summary>
    internal class LocalizationSheet
    {
        private readonly Dictionary<string, Dictionary<string, string>> rows = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The cell of the field's row in the culture's column; null when the sheet has none.
        /// </summary>
        internal string GetValueOfFieldAkaCellContents(CultureInfo culture, string fieldName)
        {
            if (rows.TryGetValue(fieldName, out Dictionary<string, string> row) && row.TryGetValue(culture.Name, out string value))
            {
                return value;
            }
            return null;
        }
    }

    internal static class Globals
    {
        /// <summary>
        /// The cut settings' labels. No sheet ships with the add-in, so it holds no rows.
        /// </summary>
        internal static readonly LocalizationSheet CutTypeLocalizationXLS = new LocalizationSheet();
    }
}
