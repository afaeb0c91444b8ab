/*
 * Collects per-column rules for a DevExpress GridView and turns the messages they record into a
 * single report text. AddColumn creates a ColumnRule tied to this validator and keeps it in a
 * list. Reset walks the rows of the grid's data source and calls Matches on each rule for each
 * row. GetNames then reads every rule's Labels, which are pairs of row and message, and formats
 * them under the error header. The report comes back as a one-element array, or as an empty array
 * when there is nothing to report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace alleBex
{
    internal class GridValidator<T> : INameProvider
    {
        private readonly GridView _gridView;
        /// <summary>
        /// Set through WithIdentifier; while it is null, GetNames lists the messages without naming
        /// their rows.
        /// </summary>
        private Func<T, string> Identifier;
        private readonly List<IColumnFilter<T>> ColumnValidations;
        private string _errorHeader = "[Issue] Calculating Mechanical DB Rules";

        public GridValidator(GridView gridView)
        {
            _gridView = gridView;
            ColumnValidations = new List<IColumnFilter<T>>();
        }

        public GridView Grid => _gridView;

        public string ErrorHeader
        {
            get => _errorHeader;
            set => _errorHeader = value;
        }

        public GridValidator<T> WithErrorHeader(string customHeader)
        {
            this.ErrorHeader = customHeader;
            return this;
        }

        public GridValidator<T> WithIdentifier(Func<T, string> identifier)
        {
            this.Identifier = identifier;
            return this;
        }
        /// <summary>
        /// Returns the new rule so the caller can go on configuring it; rules are kept and run in
        /// the order they were added.
        /// </summary>
        public ColumnRule<T, TValue> AddColumn<TValue>(GridColumn column,
            Func<T, TValue> getter)
        {
            var columnValidator = new ColumnRule<T, TValue>(this, column, getter);
            ColumnValidations.Add(columnValidator);
            return columnValidator;
        }

        public IEnumerable<T> GetRows()
        {
            // Rows come only from a data source that already is an IEnumerable of T; any other
            // source, or none, gives no rows, so Reset then does nothing.
            IEnumerable<T> ienum = Grid.DataSource as IEnumerable<T>;
            if (ienum != null)
                return ienum;

            return Enumerable.Empty<T>();
        }
        public string[] GetNames()
        {
            // A null header still yields an empty first line followed by a blank line.
            var error = ErrorHeader ?? "";

            var issues = new StringBuilder()
                .AppendLine(error.TrimEnd())
                .AppendLine();

            if (Identifier is null)
            {
                // Without an identifier, equal messages from different rows or rules collapse into
                // one line.
                string[] errors = ColumnValidations
                    .SelectMany(x => x.Labels.Select(kv => kv.Value))
                    .Distinct()
                    .WhereNotNull()
                    .ToArray();

                if (errors.None())
                    return Array.Empty<string>();
                foreach (string e in errors)
                {
                    issues.Append("\t").AppendLine(e);
                }
                return new string[1]
                {
                    issues.ToString()
                };
                
            }
            // Groups the messages by the row they belong to and skips null messages. For example,
            // two messages on row A and one on row B give an "A:" block with two tab-indented
            // lines, then a "B:" block with one line, each block followed by a blank line.
            IGrouping<T, KeyValuePair<T, string>>[] groups = (from vk in ColumnValidations
                                                               from err in vk.Labels
                                                               where err.Value != null
                                                               group err by err.Key).ToArray();
            if (groups.None())
                return Array.Empty<string>();

            foreach (IGrouping<T, KeyValuePair<T, string>> group in groups)
            {
                List<string> detailed = group.Select(x => x.Value).ToList();
                issues.AppendLine($"{Identifier(group.Key)}:");
                foreach (string e in detailed)
                {
                    issues.Append("\t").AppendLine(e);
                }
                issues.AppendLine();
            }

            return new string[1]
            {
                issues.ToString()
            };
        }
        public void Reset()
        {
            foreach (T item in GetRows())
            {
                // Every rule sees every row, row by row.
                ColumnValidations.ForEach(x => x.Matches(item));
            }
        }
    }

    /// <summary>
    /// The rule of one grid column; Labels holds each failing row with its message.
    /// </summary>
    internal class ColumnRule<T, TValue> : IColumnFilter<T>
    {
        private readonly GridValidator<T> validator;

        private readonly Func<T, TValue> getter;

        public ColumnRule(GridValidator<T> validator, GridColumn column, Func<T, TValue> getter)
        {
            this.validator = validator;
            this.getter = getter;
            Column = column;
        }

        public GridColumn Column { get; }

        /// <summary>
        /// No entries are kept here, so this rule adds nothing to the report.
        /// </summary>
        public KeyValuePair<T, string>[] Labels => Array.Empty<KeyValuePair<T, string>>();

        /// <summary>
        /// No check is set on the column, so every row passes.
        /// </summary>
        public bool Matches(T value) => true;
    }
}
