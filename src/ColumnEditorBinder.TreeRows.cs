/*
 * Yields each tree node's bound row object cast to T, lazily, in the order EnumerateTreeNodes
 * returns the nodes.
 */
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;

namespace alleBex {
    internal static partial class ColumnEditorBinder {
        public static IEnumerable<T> GetRows<T>(this DevExpress.XtraTreeList.TreeList tree) {
            foreach (TreeListNode node in EnumerateTreeNodes(tree)) {
                // A row of an incompatible type throws InvalidCastException.
                yield return (T)tree.GetRow(node.Id);
            }
        }
    }
}
