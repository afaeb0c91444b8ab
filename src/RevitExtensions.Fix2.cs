using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions
    {
        /// <summary>
        /// The spool name that the element carries, or with <paramref name="fromAssembly"/> the one
        /// that its assembly carries; false when there is none.
        /// </summary>
        public static bool TryGetSpoolName(this Element element, out string spoolName, bool fromAssembly = false)
        {
            Element source = fromAssembly ? element.Document.GetElement(element.AssemblyInstanceId) : element;
            spoolName = source == null ? null : SpoolNameReader.GetName(source);
            return !string.IsNullOrEmpty(spoolName);
        }

        public static ValueTuple<SetComparisonResult, IntersectionResult> Intersect(Curve curve, Curve otherCurve) => GetFirstIntersection(curve, otherCurve);
    }
}
