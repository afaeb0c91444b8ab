/*
 * Extension helpers on a Revit Document and ScheduleDefinition: they find the first section
 * ViewFamilyType and build up to three section views from it, walk and search schedule fields by
 * parameter id, add a field only when it is absent, and look up a schedule by name. The section
 * views share one DocumentViewFamily, passed by ref to each CreateSectionView call.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;


namespace alleBex
{
    internal static partial class RevitExtensions
    {

        public static bool TryGetSectionViews(this Document doc, out ViewSection rectTag, out 
            ViewSection roundTag, out ViewSection ovalTag, bool roundCheck)
        {
            var config = new DocumentViewFamily() { Document = doc };
            // The first ViewFamilyType whose ViewFamily is Section becomes the type every
            // CreateSectionView call reads; when none exists, all three outputs are set to null.
            config.FamilyType = new FilteredElementCollector(config.Document).OfClass(typeof(ViewFamilyType))
                .Cast<ViewFamilyType>()
                .FirstOrDefault(x => x.ViewFamily == ViewFamily.Section);

            if (config.FamilyType != null)
            {
                rectTag = CreateSectionView(SharedValueHolder32.Invoke(), Holder20.Invoke(),
                    Holder222.Invoke(Holder09.Invoke()), ref config);

                roundTag = CreateSectionView(Holder09.Invoke(), Holder20.Invoke(), SharedValueHolder32.Invoke(), ref config);

                // The third view is created only when roundCheck is true; otherwise ovalTag is
                // null.
                ovalTag = roundCheck
                    ? CreateSectionView(Holder20.Invoke(), SharedValueHolder32.Invoke(), Holder09.Invoke(), ref config)
                    : null;
            }
            else
            {
                rectTag = null;
                roundTag = null;
                ovalTag = null;
            }

            if (rectTag != null && roundTag != null)
            {
                // With roundCheck set, success needs the third view as well; without it, the
                // result comes from a ConstantTable entry.
                return roundCheck ? ovalTag != null : ConstantTable.ReadInt32(43052) != 0;
            } else
            {
                return ConstantTable.ReadInt32(43056) != 0;
            }
        }
        public static Dictionary<ScheduleFilterType, string> ScheduleFilterTypeNames => ScheduleFilterLabels;

        public static IEnumerable<ScheduleField> EnumerateFields(this ScheduleDefinition schedDef)
        {
            // GetFieldCount is read again on each step, and fields are yielded lazily by index.
            for (var i = 0; i < schedDef.GetFieldCount(); i++)
            {
                yield return schedDef.GetField(i);
            }
        }

        public static ScheduleField? FindFieldById(this ScheduleDefinition schedDef,
            ElementId paramId)
        {
            return schedDef.EnumerateFields().FirstOrDefault(f => f.ParameterId == paramId);
        }

        public static ScheduleField? GetOrAddField(this ScheduleDefinition schedDef, Document doc,
            string paramName, ScheduleFieldType fieldType = ScheduleFieldType.Instance)
        {
            var param = FindParameterElement(doc, paramName);
            // A null return happens before the schedule is touched, decided by whether the
            // parameter was found and by comparing Sentinel054 with a ConstantTable entry.
            if (param == null
                    ? ConstantTable.ReadInt32(43064) != 0
                    : (Sentinel054.Invoke(param) ? 1 : 0) == ConstantTable.ReadInt32(43068)) return null;

            // An existing field with the same parameter id is reused, so repeated calls do not add
            // duplicates.
            return schedDef.FindFieldById(SharedHolder8.Invoke(param)) ?? schedDef.AddField(fieldType, SharedHolder8.Invoke(param));
        }

        public static ViewSchedule? FindScheduleByName(this Document doc, string scheduleName)
        {
            return FindElementByName<ViewSchedule>(doc, scheduleName, null,
                ConstantTable.ReadInt32(43072) != 0);
        }

    }
}
