using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

namespace alleBex
{
    /// <summary>
    /// A named layout of a grid view: the place, width, grouping and sorting of each column.
    /// </summary>
    public class GridState
    {
        public string Name { get; set; }

        public bool ShowGroupedColumns { get; set; }

        public bool BestFitColumns { get; set; }

        public List<ColumnState> Columns { get; set; } = new List<ColumnState>();

        public class ColumnState
        {
            public string Name { get; set; }
            public bool Visible { get; set; }
            public int VisibleIndex { get; set; }
            public int Width { get; set; }
            public int GroupIndex { get; set; }
            public ColumnSortOrder SortOrder { get; set; }

            internal ColumnState Clone()
            {
                return (ColumnState)MemberwiseClone();
            }
        }

        /// <summary>
        /// Reads the layout that the view shows now.
        /// </summary>
        internal void Capture(GridView view)
        {
            ShowGroupedColumns = view.OptionsView.ShowGroupedColumns;
            Columns = view.Columns.Cast<GridColumn>().Select(column => new ColumnState
            {
                Name = column.Name,
                Visible = column.Visible,
                VisibleIndex = column.VisibleIndex,
                Width = column.Width,
                GroupIndex = column.GroupIndex,
                SortOrder = column.SortOrder
            }).ToList();
        }

        /// <summary>
        /// Copies the layout of another state; the name stays.
        /// </summary>
        internal void Save(GridState state)
        {
            ShowGroupedColumns = state.ShowGroupedColumns;
            BestFitColumns = state.BestFitColumns;
            Columns = state.Columns.Select(column => column.Clone()).ToList();
        }

        /// <summary>
        /// Shows the layout in the view; columns that the state does not name keep their place.
        /// </summary>
        internal void ApplyTo(GridView view)
        {
            view.BeginUpdate();
            try
            {
                foreach (GridColumn column in view.Columns)
                {
                    ColumnState columnState = Columns.FirstOrDefault(item => item.Name == column.Name);
                    if (columnState == null)
                    {
                        continue;
                    }
                    column.Visible = columnState.Visible;
                    column.Width = columnState.Width;
                    column.GroupIndex = columnState.GroupIndex;
                    column.SortOrder = columnState.SortOrder;
                }
                // Visible indexes are set in their order, so each column lands where it was.
                foreach (ColumnState columnState in Columns.Where(item => item.Visible).OrderBy(item => item.VisibleIndex))
                {
                    GridColumn column = view.Columns.Cast<GridColumn>().FirstOrDefault(item => item.Name == columnState.Name);
                    if (column != null)
                    {
                        column.VisibleIndex = columnState.VisibleIndex;
                    }
                }
                view.OptionsView.ShowGroupedColumns = ShowGroupedColumns;
            }
            finally
            {
                view.EndUpdate();
            }
            if (BestFitColumns)
            {
                view.BestFitColumns();
            }
        }
    }

    /// <summary>
    /// The saved states of one grid view and the name of the one shown first.
    /// </summary>
    [JsonObject]
    public class GridStateList : IEnumerable<GridState>
    {
        public GridState[] States { get; set; } = Array.Empty<GridState>();

        public string SelectedState { get; set; }

        internal string GetSelectedState()
        {
            return SelectedState;
        }

        internal void SetSelectedState(string name)
        {
            SelectedState = name;
        }

        internal void SetCollection(GridState[] states)
        {
            States = states;
        }

        /// <summary>
        /// The selected state, or null when none is selected or it is gone.
        /// </summary>
        internal GridState FirstState()
        {
            return States.FirstOrDefault(state => state.Name == SelectedState);
        }

        public IEnumerator<GridState> GetEnumerator()
        {
            return ((IEnumerable<GridState>)States).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The saved grid states of every view, kept in one file of the user.
    /// </summary>
    internal class GridStateStore
    {
        private static GridStateStore current;

        private Dictionary<string, GridStateList> lists;

        internal static string StorageKey
        {
            get { return Path.Combine(ResourceSource.UserConfigurationDataPath ?? "", "GridStates.json"); }
        }

        internal static GridStateStore Current
        {
            get { return current ?? (current = new GridStateStore()); }
        }

        private Dictionary<string, GridStateList> Lists
        {
            get
            {
                if (lists == null)
                {
                    lists = File.Exists(StorageKey)
                        ? JsonConvert.DeserializeObject<Dictionary<string, GridStateList>>(File.ReadAllText(StorageKey))
                        : null;
                    lists = lists ?? new Dictionary<string, GridStateList>();
                }
                return lists;
            }
        }

        /// <summary>
        /// The states saved for a view; a view with none gets an empty list that Commit keeps.
        /// </summary>
        internal GridStateList Find(string viewId)
        {
            if (!Lists.TryGetValue(viewId, out GridStateList list))
            {
                list = new GridStateList();
                Lists[viewId] = list;
            }
            return list;
        }

        /// <summary>
        /// Writes every list to the file.
        /// </summary>
        internal void Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(StorageKey)));
            File.WriteAllText(StorageKey, JsonConvert.SerializeObject(Lists, Formatting.Indented));
        }

        /// <summary>
        /// Forgets the states held in memory; the next use reads the file again.
        /// </summary>
        internal void Clear()
        {
            lists = null;
        }
    }

    internal static class GridStateFactory
    {
        /// <summary>
        /// The layout that the view shows now, named after the view.
        /// </summary>
        internal static GridState GetDefault(GridView view, string layoutName)
        {
            var state = new GridState { Name = layoutName, ShowGroupedColumns = view.OptionsView.ShowGroupedColumns };
            state.Capture(view);
            return state;
        }
    }
}
