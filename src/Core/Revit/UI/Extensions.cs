using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.UI
{
    internal static class Extensions
    {
        /// <summary>
        /// The category types whose categories the rules form's view selection filter offers.
        /// </summary>
        internal static IEnumerable<CategoryType> CategoryTypes => Enum.GetValues(typeof(CategoryType)).Cast<CategoryType>();
    }
}
