/*
 * Builds Revit schedule views for an element. ScheduleBuilder appends a note during Configure.
 * FilteredScheduleBuilder reads the source schedule name from the driving annotation during
 * Configure and settles the view type there. CreateSchedule then duplicates that schedule,
 * switches its type and adds a filter whose value comes from the view template element, so
 * Configure must run first.
 */
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal abstract class ScheduleBuilder : ViewBuilderBase
    {
        internal abstract string ScheduleName { get; }
        /// <summary>
        /// The filtered subclass returns null when no schedule matches ScheduleName, so callers
        /// must handle null.
        /// </summary>
        abstract internal Autodesk.Revit.DB.ViewSchedule CreateSchedule(Document doc, ElementId viewTemplateId, Element[] parameterCollection);

        protected ScheduleBuilder() : base()
        {
        }

        internal override void Configure(ElementContext slave, Document activeDoc)
        {
            // The base configuration runs before the note is appended.
            base.Configure(slave, activeDoc);
            AddNote(ConstantTable.GetString(14008));
        }
    }

    internal abstract class FilteredScheduleBuilder : ScheduleBuilder
    {
        readonly string _scheduleFilterParameterName;
        readonly ScheduleFilterType _scheduleFilterType;
        readonly string _parameterValueToAppend;

        private protected FilteredScheduleBuilder(string scheduleFilterParameterName, string parameterValueToAppend, ScheduleFilterType scheduleFilterType)
        {
            _scheduleFilterParameterName = scheduleFilterParameterName;
            _scheduleFilterType = scheduleFilterType;
            _parameterValueToAppend = parameterValueToAppend;
        }

        /// <summary>
        /// This stays null until Configure runs, and CreateSchedule searches by this value.
        /// </summary>
        internal string ScheduleToCopy { get; private set; }

        private protected string ScheduleFilterParameterName { get { return _scheduleFilterParameterName; } }

        private protected ScheduleFilterType ScheduleFilterType { get { return _scheduleFilterType; } }

        private protected string ParameterValueToAppend { get { return _parameterValueToAppend; } }

        internal override string ScheduleName { get { return ScheduleToCopy; } }


        internal override void Configure(ElementContext slave, Document activeDoc)
        {
            base.Configure(slave, activeDoc);
            var nameParameter = slave.DrivingAnnotation.LookupParameter(ParameterIds.GetString(66213));
            // If the annotation lacks the parameter, the name falls back to StringHolder.Text;
            // otherwise the parameter's display string is used.
            ScheduleToCopy = nameParameter == null ? StringHolder.Text : nameParameter.AsValueString();

            // A view type already set is kept; only a null one is replaced by the document's
            // default schedule view type.
            if (ViewType == null)
                ViewType = activeDoc.GetElement(activeDoc.GetDefaultElementTypeId(ElementTypeGroup.ScheduleViewType)) as ViewFamilyType;
        }

        internal override ViewSchedule CreateSchedule(Document doc, ElementId viewTemplateId, Element[] parameterCollection)
        {
            var sourceItem = RevitExtensions.FindScheduleItem(doc, ScheduleToCopy);
            if (sourceItem == null)
                return null;

            var vs = RevitExtensions.DuplicateSchedule(sourceItem);
            // The type is changed only when it differs, which avoids a redundant type change.
            if (vs.GetTypeId() != ViewType.Id)
                vs.ChangeTypeId(ViewType.Id);

            var filter = new ScheduleFilter(RevitExtensions.GetOrAddField(vs.Definition, doc, ScheduleFilterParameterName, ScheduleFieldType.Instance).FieldId, ScheduleFilterType);

            Parameter parameter;
            // The filter is attached only when the template element has the named instance
            // parameter; otherwise the duplicate is returned unfiltered.
            if (RevitExtensions.TryGetParameter(doc.GetElement(viewTemplateId), ParameterValueToAppend, out parameter, ParameterScope.Instance))
            {
                // The boolean argument is true exactly when the constant table entry is nonzero.
                var parameterValue = RevitExtensions.ToDisplayString(parameter, ConstantTable.GetInt32(14028) != 0);
                filter.SetValue(parameterValue);
                vs.Definition.AddFilter(filter);
            }
            return vs;
        }
    }
}
