using System.Globalization;
using System.IO;
using System.Text;

namespace alleBex
{
    internal static partial class StringExtensions
    {
        /// <summary>
        /// Fills the placeholders of a text in the current culture.
        /// </summary>
        public static string LocalizeFormat(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        public static string ToTitleCase(this string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text ?? "");
        }

        /// <summary>
        /// Reads back a text that FromBase64 stored.
        /// </summary>
        public static string Decrypt(this string text)
        {
            return text.IsNullOrEmpty() ? "" : Encoding.UTF8.GetString(System.Convert.FromBase64String(text));
        }

        /// <summary>
        /// A resource's bytes as a stream.
        /// </summary>
        public static Stream GetResourceStreamFromBytes(this byte[] bytes)
        {
            return new MemoryStream(bytes);
        }
    }
}
