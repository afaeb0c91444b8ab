// Proxies: each class calls the one real member that its call sites imply, its receiver first.
using System.Collections.Generic;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class QueryBuilder
    {
        internal static string Invoke(ElementContext context) => context.Name;
    }

    internal static class QueueDequeuer
    {
        /// <summary>
        /// Dequeue removes the head item and throws InvalidOperationException on an empty queue, so
        /// a caller must know at least one item is left.
        /// </summary>
        internal static T Call<T>(Queue<T> queue) => queue.Dequeue();
    }

    internal static class QuietCradle
    {
        internal static string Invoke() => alleBex.Core.Revit.Sheets.SheetsResources.ViewSheetSetPossibleDataLossWarningTitle;
    }

    internal static class QuietLantern
    {
        internal static void Call(View view) => view.ShowActiveWorkPlane();
    }

    internal static class QuietMarker
    {
        internal static double Invoke(ref SleeveDimensions dimensions) => dimensions.CalculatedRadius;
    }

    internal static class QuillHalyard
    {
        internal static void Invoke(SheetRecord record, string titleBlock) => record.TitleBlock = titleBlock;
    }
}
