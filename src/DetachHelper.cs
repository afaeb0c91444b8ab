using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The detach type of a family instance and the value list that DetachCalculator builds for it.
    /// </summary>
    internal static class DetachHelper
    {
        /// <summary>
        /// The last value list applied to each instance, by element id.
        /// </summary>
        private static readonly Dictionary<ElementId, object[]> appliedValues = new Dictionary<ElementId, object[]>();

        /// <summary>
        /// The detach type is the number that ends the instance's display name, the same number
        /// that ProcessFamilyInstances screens.
        /// </summary>
        internal static bool IsDetachType(FamilyInstance instance, int detachType)
        {
            return int.TryParse(StringExtensions.GetTrailingDigits(RevitExtensions.GetDisplayName(instance)), out int type) && type == detachType;
        }

        /// <summary>
        /// Keeps the positional value list as the instance's applied detach values.
        /// </summary>
        internal static bool ApplyDetachValues(FamilyInstance instance, IEnumerable<object> values)
        {
            appliedValues[instance.Id] = values.ToArray();
            return true;
        }
    }
}
