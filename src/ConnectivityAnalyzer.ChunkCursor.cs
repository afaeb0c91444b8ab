using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal partial class ConnectivityAnalyzer
    {
        /// <summary>
        /// The batch of connected elements gathered so far by an element batch enumerator.
        /// </summary>
        private struct ChunkCursor
        {
            public ConnectivityAnalyzer Owner;
            public List<Element> Elements3;
        }
    }
}
