/*
 * Exports survey points through a native API. It opens a handle and reads a root Id. It writes one
 * record per distinct group key, with a fresh Guid and that root as parent. Then it writes one row
 * per point, holding the point's group Guid, its coordinates, its name and its description. The
 * order is fixed: Initialize, Open, records, EndRecords, rows, EndRows, then Close and Shutdown in
 * finally blocks. CheckStatus turns a failed status into ExportException.
 */
#pragma warning disable 1591

using System.Linq;

namespace alleBex
{
    internal class RecordExporter : IDocumentSource
    {
        public string Title
        {
            get
            {
                return ParameterIds.GetString(169761);
            }
        }

        public string Description
        {
            get
            {
                return ResourceTextSource.Invoke(ParameterIds.GetString(169790));
            }
        }

        /// <summary>
        /// Divides by a table constant, where PathListExporter returns its input unchanged. Export
        /// itself never calls it.
        /// </summary>
        public double Scale(double value)
        {
            return value / ConstantTable.GetDouble(38604);
        }

        public void Export(System.Collections.Generic.IEnumerable<SurveyPoint2> points, string path)
        {
            // When this check on path succeeds, path goes to InstanceHolder556. The method then
            // pauses for a table-defined interval before anything native starts.
            if (StaticHolder01.Invoke(path))
            {
                InstanceHolder556.Invoke(path);
                PauseHolder.Invoke(ConstantTable.GetInt(38612));
            }
            // Initialize sits before the outer try, so Shutdown runs only after Initialize has
            // returned.
            NativeMethods.Initialize();
            try
            {
            NativeMethods.ExportOptions options = new NativeMethods.ExportOptions()
            {
                Factor = ConstantTable.GetDouble(38616),
                Mode = (uint)ConstantTable.GetInt(38624)
            };
            {
                // Open gets the options and, like each struct-passing call below, a value computed
                // from that struct by Holder061 and InstanceHolder1099.
                NativeMethods.ExportHandle handle = NativeMethods.Open(path, options, (NativeMethods.ExportFlags)ConstantTable.GetInt(38628), InstanceHolder1099.Invoke((ulong)Holder061.Invoke(options)));
                try
                {
                // Every native call that can fail is followed by a status check, which throws
                // ExportException. On that path Close and Shutdown still run in the finally blocks.
                CheckStatus(handle);
                {
                    NativeMethods.ExportResult result;
                    result = default(NativeMethods.ExportResult);
                    // The result filled here supplies rootId, the parent of every group record and
                    // every row.
                    NativeMethods.ReadResult(handle, ref result, InstanceHolder1099.Invoke((ulong)Holder061.Invoke(result)));
                    {
                        System.Guid rootId = result.Id;
                        {
                            // Distinct is needed because ToDictionary throws on a duplicate key.
                            // For keys A, B, A, two entries are made, each with its own new Guid.
                            System.Collections.Generic.Dictionary<string, System.Guid> groups = (from point in points
                                                                                                 select TrimKey(SingletonHolder1147.Call(point))).Distinct().ToDictionary((string key) => key, (string key) => NativeMethods.NewGuid());
                            {
                                System.Collections.Generic.Dictionary<string, System.Guid>.Enumerator enumerator = groups.GetEnumerator();
                                try
                                {
                                    while (enumerator.MoveNext())
                                    {
                                        System.Collections.Generic.KeyValuePair<string, System.Guid> pair = enumerator.Current;
                                        // IsVisible is true whenever the table constant is
                                        // nonzero.
                                        NativeMethods.ExportRecord record = new NativeMethods.ExportRecord()
                                        {
                                            Name = SentinelHolder32.Invoke(ref pair),
                                            Id = ObjectHolder121.Invoke(ref pair),
                                            IsVisible = ConstantTable.GetInt(38632) != 0,
                                            ParentId = rootId
                                        };

                                        NativeMethods.WriteRecord(handle, record, InstanceHolder1099.Invoke((ulong)Holder061.Invoke(record)));
                                        CheckStatus(handle);
                                    }
                                }
                                finally
                                {
                                    enumerator.Dispose();
                                }
                                // All group records are written and ended before any row, since
                                // each row refers to a group Guid made above.
                                NativeMethods.EndRecords(handle);

                                {
                                    // points is enumerated a second time here, so it must yield
                                    // the same keys as the first pass. A key missing from groups
                                    // makes the indexer throw KeyNotFoundException, and the
                                    // finally blocks still close the handle.
                                    System.Collections.Generic.IEnumerator<SurveyPoint2> pointEnumerator = points.GetEnumerator();
                                    try
                                    {
                                        while (pointEnumerator.MoveNext())
                                        {
                                            SurveyPoint2 point = pointEnumerator.Current;
                                            NativeMethods.ExportRow row = new NativeMethods.ExportRow()
                                            {
                                                GroupId = groups[TrimKey(SingletonHolder1147.Call(point))],
                                                X = PointXReader.Call(point),
                                                Y = AxisScaler.Call(point),
                                                Z = InstanceHolder312.Call(point),
                                                Name = SingletonHolder0283.Call(point) ?? "",
                                                Description = InstanceHolder1266.Call(point) ?? "",
                                                ParentId = rootId,
                                                Id = NativeMethods.NewGuid()
                                            };

                                            NativeMethods.WriteRow(handle, ref row, InstanceHolder1099.Invoke((ulong)Holder061.Invoke(row)));
                                            CheckStatus(handle);
                                        }
                                    }
                                    finally
                                    {
                                        if (pointEnumerator != null)
                                        {
                                            pointEnumerator.Dispose();
                                        }
                                    }

                                    NativeMethods.EndRows(handle);
                                }
                            }
                        }
                    }

                }
                }
                finally
                {
                    // Close takes the handle by reference.
                    NativeMethods.Close(ref handle);
                }
            }
            }
            finally
            {
                // Shutdown pairs with the Initialize call at the top.
                NativeMethods.Shutdown();
            }
        }

        /// <summary>
        /// Any status other than Success becomes an ExportException whose message is the status
        /// name.
        /// </summary>
        private static void CheckStatus(NativeMethods.ExportHandle handle)
        {
            NativeMethods.ExportStatus status = NativeMethods.GetStatus(handle);
            if (status != NativeMethods.ExportStatus.Success)
            {
                throw new ExportException(status.ToString());
            }
        }

        /// <summary>
        /// Passes the key and a fallback table string to OrIfEmpty. It is used both when building
        /// groups and when looking them up.
        /// </summary>
        internal static string TrimKey(string key)
        {
            return StringExtensions.OrIfEmpty(key, ParameterIds.GetString(169799));
        }

        /// <summary>
        /// It is private, so code outside this class can catch it only as System.Exception.
        /// </summary>
        private class ExportException : System.Exception
        {
            public ExportException(string message) : base(message)
            {
            }
        }
    }
}
#pragma warning restore 1591
