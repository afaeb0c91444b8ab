/*
 * Creates a schedule through the base builder, passing one fixed parameter id for both leading
 * arguments and a table-chosen filter type. It then finds the first schedule field whose id
 * matches that parameter's id and sets a table-driven flag on that field.
 */
using Autodesk.Revit.DB;
using System.Linq;

namespace alleBex
{
    class ParameterFilteredSchedule : FilteredScheduleBuilder
    {
        internal ParameterFilteredSchedule()
            : base(
                ParameterIds.Get(21966),
                ParameterIds.Get(21966),
                (ScheduleFilterType)ConstantTable.GetInt(3840))
        {
        }

        internal override ViewSchedule CreateSchedule(
            Document document,
            ElementId categoryId,
            Element[] elements
        )
        {
            // The target id is resolved before the base call. When the document yields no
            // parameter element, it falls back to the cached ElementIdCache.Id and matches fields
            // against that.
            var targetParameterId = ((System.Func<Autodesk.Revit.DB.ElementId>)(() =>
            {
                var parameterElement = RevitExtensions.GetParameterElement(
                    document,
                    ParameterIds.Get(21966)
                );
                return parameterElement != null
                    ? SharedHolder8.Call(parameterElement)
                    : ElementIdCache.Id;
            }))();
            var schedule = base.CreateSchedule(document, categoryId, elements);
            // FirstOrDefault stops at the first field whose id passes the comparison helper.
            var matchingField = RevitExtensions.GetScheduleFields(ValueHolder070.Invoke(schedule)).FirstOrDefault(field => SelfHolder91.Call(SelfHolder49.Invoke(field), targetParameterId));
            // Only one field is changed. When no field matches, the schedule is returned as the
            // base built it.
            if (matchingField != null)
                StateHolder107.Invoke(matchingField, ConstantTable.GetInt(3836) != 0);
            return schedule;
        }
    }
}
