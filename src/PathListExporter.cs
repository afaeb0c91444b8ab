/*
 * Writes survey points as delimited text lines: a header line, then one line per point. Each line
 * holds a name, three coordinates and a description, each passed through NormalizePath and joined
 * with one separator string. Title and Description come from the string table, and Scale returns
 * its input unchanged. The header and the rows go to AdServer.Invoke together with the target
 * path.
 */
#pragma warning disable 1591

using System.Linq;

namespace alleBex
{
    internal class PathListExporter : IDocumentSource
    {

        public string Title
        {
            get
            {
                return ParameterIds.GetString(6235);
            }
        }

        public string Description
        {
            get
            {
                return ParameterIds.GetString(4075);
            }
        }

        public double Scale(double value)
        {
            return value;
        }

        public void Export(System.Collections.Generic.IEnumerable<SurveyPoint2> points, string path)
        {
            var csv = StringArrayFactory.CreateArray(ConstantTable.GetInt(38636));
            csv[ConstantTable.GetInt(38640)] = ParameterIds.GetString(169818);

            // Select is lazy, so each row is built only when AdServer.Invoke enumerates it. The
            // five fields use the same readers RecordExporter uses for Name, X, Y, Z and
            // Description.
            var rows = points.Select((point) =>
            {
                string separator = ParameterIds.GetString(169871);
                string[] fields = StringArrayFactory.CreateArray(ConstantTable.GetInt(77296));
                fields[ConstantTable.GetInt(77300)] = NormalizePath(SingletonHolder0283.Call(point));
                double coordinate = PointXReader.Call(point);
                // All three coordinates go through the same formatter with the same format string.
                // coordinate is reassigned before each by-ref call.
                fields[ConstantTable.GetInt(77304)] = NormalizePath(SingletonHolder0784.Invoke(ref coordinate, ParameterIds.GetString(241404)));
                coordinate = AxisScaler.Call(point);
                fields[ConstantTable.GetInt(77308)] = NormalizePath(SingletonHolder0784.Invoke(ref coordinate, ParameterIds.GetString(241404)));
                coordinate = InstanceHolder312.Call(point);
                fields[ConstantTable.GetInt(77312)] = NormalizePath(SingletonHolder0784.Invoke(ref coordinate, ParameterIds.GetString(241404)));
                fields[ConstantTable.GetInt(77316)] = NormalizePath(InstanceHolder1266.Call(point));
                return JoinHolder.Invoke(separator, fields);
            });
            // Union, not Concat, yields distinct lines, so points that produce identical rows are
            // written once.
            AdServer.Invoke(path, csv.Union<string>(rows));
        }

        internal static string NormalizePath(string value)
        {
            // Null or empty input becomes an empty field and skips every transformation below.
            if (StringExtensions.IsNullOrEmpty(value))
            {
                return "";
            }

            value = StaticInstanceHolder080.Call(IronLedger.Call(StringExtensions.SplitJoinWords(value, ParameterIds.GetString(4653)), ParameterIds.GetString(169863), ParameterIds.GetString(169866)));

            // The first check uses the same string table entry as the row separator in Export.
            // When either check passes, the value is enclosed between two copies of the second
            // string.
            if (InstanceHolder0503.Call(value, ParameterIds.GetString(169871)) || InstanceHolder0503.Call(value, ParameterIds.GetString(169863)))
            {
                value = Holder104.Invoke(ParameterIds.GetString(169863), value, ParameterIds.GetString(169863));
            }
            return value;
        }
    }
}
#pragma warning restore 1591
