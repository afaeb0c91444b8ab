/*
 * Builds a parameter-based element filter and tests element ids against a threshold.
 * CreateParameterFilter looks up the parameter element for one fixed id, then combines two wrapped
 * parts: one built from that id and one from a filter rule on the looked-up element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    static class FilterHelpers
    {
        internal static ElementFilter CreateParameterFilter(
            Document document,
            string value
        )
        {
            // The same fixed id is used again in the first combined part, so both parts refer to
            // one parameter.
            var parameterElement = RevitExtensions.GetParameterElement(document, ParameterIds.Get(21966));
            return Slot101.Call(
                SingletonHolder152.Call(
                    DimensionStyleReader.Call(
                        ParameterIds.Get(21966)
                    )
                ),
                SingletonHolder152.Call(
                    RevitExtensions.CreateFilterRule(
                        SharedHolder8.Invoke(
                            parameterElement
                        ),
                        (RevitExtensions.FilterCondition)ConstantTable.GetInt(3844),
                        value
                    )
                )
            );
        }

        internal static bool IsSystemElementId(this ElementId elementId)
        {
            // Invalid ids get a table-driven result. Valid ids are compared with a threshold, and
            // the 0/1 result is matched against a table value, so that value sets whether the test
            // passes below or at or above the threshold.
            return RevitExtensions.IsValid(elementId)
                ? (ElementIdValueReader.Invoke(elementId) < ConstantTable.GetInt(3848) ? 1 : 0) == ConstantTable.GetInt(3852)
                : ConstantTable.GetInt(3856) != 0;
        }
    }
}
