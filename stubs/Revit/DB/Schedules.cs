// Stand-in of the Revit API (schedule definitions and sheet sets) for building and running alleBex without Revit.

using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The fields, sort and group levels, filters and totals of a schedule.</summary>
    public class ScheduleDefinition
    {
        private readonly List<ScheduleField> fields = new List<ScheduleField>();
        private readonly List<ScheduleSortGroupField> sortGroupFields = new List<ScheduleSortGroupField>();
        private readonly List<ScheduleFilter> filters = new List<ScheduleFilter>();
        private int nextFieldId;

        internal ScheduleDefinition(ElementId categoryId)
        {
            CategoryId = categoryId;
        }

        public ElementId CategoryId { get; }

        public bool IsItemized { get; set; } = true;

        public string GrandTotalTitle { get; set; } = "Grand total";

        public bool ShowGrandTotal { get; set; }

        public bool ShowGrandTotalCount { get; set; }

        public bool ShowGridLines { get; set; } = true;

        public bool ShowHeaders { get; set; } = true;

        public bool ShowTitle { get; set; } = true;

        public bool IncludeLinkedFiles { get; set; }

        public int GetFieldCount() => fields.Count;

        public ScheduleField GetField(int index) => fields[index];

        public ScheduleField GetField(ScheduleFieldId fieldId) => fields.FirstOrDefault(f => f.FieldId.IntegerValue == fieldId.IntegerValue);

        public IList<ScheduleFieldId> GetFieldOrder() => fields.Select(f => f.FieldId).ToList();

        /// <summary>
        /// Every field counts as schedulable in this stub, so nothing here rejects one. Revit
        /// returns false for fields that the schedule's category cannot show.
        /// </summary>
        public bool IsSchedulableField(SchedulableField schedulableField) => true;

        public ScheduleField AddField(SchedulableField schedulableField) => AddField(schedulableField.FieldType, schedulableField.ParameterId);

        public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId)
        {
            var field = new ScheduleField(new ScheduleFieldId(nextFieldId++), fieldType, parameterId);
            fields.Add(field);
            return field;
        }

        public ScheduleField InsertCombinedParameterField(IList<TableCellCombinedParameterData> data, string name, int index)
        {
            var field = new ScheduleField(new ScheduleFieldId(nextFieldId++), ScheduleFieldType.CombinedParameter, ElementId.InvalidElementId)
            {
                ColumnHeading = name,
                CombinedParameters = data.ToList(),
            };
            fields.Insert(index, field);
            return field;
        }

        public IList<ScheduleSortGroupField> GetSortGroupFields() => sortGroupFields.ToList();

        public void AddSortGroupField(ScheduleSortGroupField field) => sortGroupFields.Add(field);

        public IList<ScheduleFilter> GetFilters() => filters.ToList();

        public int GetFilterCount() => filters.Count;

        public void AddFilter(ScheduleFilter filter) => filters.Add(filter);

        public void RemoveFilter(int index) => filters.RemoveAt(index);
    }

    public class ScheduleFieldId
    {
        public ScheduleFieldId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ScheduleFieldId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;
    }

    public class SchedulableField
    {
        public SchedulableField(ScheduleFieldType fieldType, ElementId parameterId)
        {
            FieldType = fieldType;
            ParameterId = parameterId;
        }

        public ScheduleFieldType FieldType { get; }

        public ElementId ParameterId { get; }
    }

    public class TableCellCombinedParameterData
    {
    }

    public class TableCellStyle
    {
    }

    public enum ScheduleFieldDisplayType
    {
        Standard,
        Totals,
        MinMax,
    }

    public enum ScheduleHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }

    public enum ScheduleHeadingOrientation
    {
        Horizontal,
        Vertical,
    }

    public enum ScheduleSortOrder
    {
        Ascending,
        Descending,
    }

    public class ScheduleField
    {
        private TableCellStyle style = new TableCellStyle();

        internal ScheduleField(ScheduleFieldId fieldId, ScheduleFieldType fieldType, ElementId parameterId)
        {
            FieldId = fieldId;
            FieldType = fieldType;
            ParameterId = parameterId;
        }

        public ScheduleFieldId FieldId { get; }

        public ScheduleFieldType FieldType { get; }

        public ElementId ParameterId { get; }

        public string ColumnHeading { get; set; } = string.Empty;

        public bool IsHidden { get; set; }

        public bool IsCalculatedField => FieldType == ScheduleFieldType.Formula || FieldType == ScheduleFieldType.Percentage;

        public bool IsCombinedParameterField => FieldType == ScheduleFieldType.CombinedParameter;

        public bool HasSchedulableField => !IsCalculatedField && !IsCombinedParameterField;

        internal List<TableCellCombinedParameterData> CombinedParameters { get; set; } = new List<TableCellCombinedParameterData>();

        public ScheduleFieldDisplayType DisplayType { get; set; }

        public ScheduleHorizontalAlignment HorizontalAlignment { get; set; }

        public ScheduleHeadingOrientation HeadingOrientation { get; set; }

        public double GridColumnWidth { get; set; } = 1;

        public double SheetColumnWidth { get; set; } = 1.0 / 12;

        public SchedulableField GetSchedulableField() => new SchedulableField(FieldType, ParameterId);

        public IList<TableCellCombinedParameterData> GetCombinedParameters() => CombinedParameters.ToList();

        public string GetName() => ColumnHeading;

        /// <summary>
        /// Only Count fields refuse totals here. Revit also refuses fields whose values are not
        /// numeric, such as text, so totals and min/max can be allowed here where Revit would not
        /// allow them.
        /// </summary>
        public bool CanTotal() => FieldType != ScheduleFieldType.Count;

        public bool CanDisplayMinMax() => CanTotal();

        public TableCellStyle GetStyle() => style;

        public void SetStyle(TableCellStyle style) => this.style = style;
    }

    public class ScheduleSortGroupField
    {
        public ScheduleSortGroupField(ScheduleFieldId fieldId, ScheduleSortOrder sortOrder)
        {
            FieldId = fieldId;
            SortOrder = sortOrder;
        }

        public ScheduleFieldId FieldId { get; }

        public ScheduleSortOrder SortOrder { get; }

        public bool ShowBlankLine { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowFooterTitle { get; set; }

        public bool ShowFooterCount { get; set; }

        public bool ShowHeader { get; set; }
    }

    /// <summary>A schedule filter: a field, a comparison and one value of a kind.</summary>
    public class ScheduleFilter
    {
        private object value;

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType)
        {
            FieldId = fieldId;
            FilterType = filterType;
        }

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, string value)
            : this(fieldId, filterType) => this.value = value;

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value)
            : this(fieldId, filterType) => this.value = value;

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, int value)
            : this(fieldId, filterType) => this.value = value;

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value)
            : this(fieldId, filterType) => this.value = value;

        public ScheduleFieldId FieldId { get; }

        public ScheduleFilterType FilterType { get; }

        public bool IsStringValue => value is string;

        public bool IsDoubleValue => value is double;

        public bool IsIntegerValue => value is int;

        public bool IsElementIdValue => value is ElementId;

        public bool IsNullValue => value == null;

        public string GetStringValue() => (string)value;

        public double GetDoubleValue() => (double)value;

        public int GetIntegerValue() => (int)value;

        public ElementId GetElementIdValue() => (ElementId)value;

        public void SetNullValue() => value = null;

        public void SetValue(string value) => this.value = value;

        public void SetValue(double value) => this.value = value;

        public void SetValue(int value) => this.value = value;

        public void SetValue(ElementId value) => this.value = value;
    }

    public class ViewSet : IEnumerable
    {
        internal readonly List<View> views = new List<View>();

        public int Size => views.Count;

        public bool Insert(View view)
        {
            if (views.Contains(view))
                return false;
            views.Add(view);
            return true;
        }

        public IEnumerator GetEnumerator() => views.GetEnumerator();
    }

    public interface IViewSheetSet
    {
        ViewSet Views { get; set; }
    }

    /// <summary>A saved set of views to print.</summary>
    public class ViewSheetSet : Element, IViewSheetSet
    {
        public ViewSet Views { get; set; } = new ViewSet();
    }

    public class PrintManager
    {
        internal PrintManager(Document document)
        {
            ViewSheetSetting = new ViewSheetSetting(document);
        }

        public PrintRange PrintRange { get; set; }

        public ViewSheetSetting ViewSheetSetting { get; }
    }

    public class ViewSheetSetting
    {
        private readonly Document document;

        internal ViewSheetSetting(Document document)
        {
            this.document = document;
        }

        public IViewSheetSet CurrentViewSheetSet { get; set; } = new ViewSheetSet();

        /// <summary>Saves the current views as a new sheet set element of that name.</summary>
        public bool SaveAs(string newName)
        {
            var set = new ViewSheetSet { Views = CurrentViewSheetSet.Views };
            set.Name = newName;
            document.AddElement(set);
            return true;
        }
    }
}
