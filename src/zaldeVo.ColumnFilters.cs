/*
 * Declares two interfaces: a filter on a DevExpress grid column with value labels, and a
 * covariant, indexed, read-only item list.
 */
namespace alleBex {
    internal interface IColumnFilter<TValue> {
        DevExpress.XtraGrid.Columns.GridColumn Column {
            get;
        }
        System.Collections.Generic.KeyValuePair<TValue, string>[] Labels {
            get;
        }
        bool Matches(TValue value);
    }
    /// <summary>
    /// Because T is marked out, an IReadOnlyItems of a derived reference type can be used as one of
    /// its base type.
    /// </summary>
    internal interface IReadOnlyItems<out T> {
        int Count {
            get;
        }
        T this[int index] {
            get;
        }

    }
}
