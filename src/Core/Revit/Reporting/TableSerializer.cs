using System.Data;
using System.IO;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Report tables as XML text, schema included, and texts as column-expression literals.
    /// </summary>
    internal static class TableSerializer
    {
        internal static string WriteXml(this DataTable table)
        {
            // A table read from no data has no name, which WriteXml asks for.
            if (table.TableName.Length == 0)
            {
                table.TableName = "Table";
            }
            using (StringWriter writer = new StringWriter())
            {
                table.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Fills the table from XML text; an empty text leaves it empty.
        /// </summary>
        internal static void ReadXml(DataTable table, string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            using (StringReader reader = new StringReader(xml))
            {
                table.ReadXml(reader);
            }
        }

        /// <summary>
        /// The text as a string literal of a column expression, its quotes doubled; quoted adds
        /// the enclosing quotes.
        /// </summary>
        internal static string ToLiteral(string text, bool quoted)
        {
            string escaped = (text ?? "").Replace("'", "''");
            return quoted ? "'" + escaped + "'" : escaped;
        }
    }
}
