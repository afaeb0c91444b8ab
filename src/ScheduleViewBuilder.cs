/*
 * Builds a schedule view for the first document category whose name contains the schedule type
 * from the configured ElementContext. Configure must run before CreateSchedule, because it sets
 * the category name that both the lookup and ScheduleName read.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ScheduleViewBuilder : ScheduleBuilder
    {
        readonly bool AssignTemplate = false;

        string ScheduleCategoryName = null;

        internal ScheduleViewBuilder(bool AssignTemplate)
        {
            this.AssignTemplate = AssignTemplate;
        }

        internal override void Configure(ElementContext Properties, Document Document)
        {
            base.Configure(Properties, Document);
            ScheduleCategoryName = Properties.ScheduleType;
        }
        internal override string ScheduleName
        {
            get { return ScheduleCategoryName; }
        }
        internal override ViewSchedule CreateSchedule(Document Document, ElementId CategoryID, Element[] Elements)
        {
            // Takes the first category match, in the order of Document.Settings.Categories, using
            // StringExtensions.ContainsInvariant, so a short schedule type can match several
            // categories.
            var Category = Document.Settings.Categories.OfType<Category>().FirstOrDefault(ScheduleCategory => StringExtensions.ContainsInvariant(ScheduleCategory.Name, ScheduleCategoryName));
            ElementId CategoryId = Category == null ? ElementId.InvalidElementId : Category.Id;
            // No matching category yields null rather than a schedule, so callers must handle it.
            if (CategoryId == ElementId.InvalidElementId)
                return null;
            ViewSchedule Schedule = ViewScheduleFactory.Create(Document, CategoryID, CategoryId, ScheduleName, AssignTemplate);
            var ViewFamilyType = ViewType;
            // Retypes the schedule only when the base ViewType is a schedule view family type and
            // differs from the current type.
            if (ViewFamilyType != null && ViewFamilyType.ViewFamily == ViewFamily.Schedule)
            {
                if (Schedule.GetTypeId() != ViewType.Id)
                    Schedule.ChangeTypeId(ViewType.Id);
            }
            return Schedule;
        }
    }
}
