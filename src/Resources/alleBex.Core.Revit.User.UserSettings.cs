// Stands in for the missing user settings: values kept for the session, starting empty.
using System.Collections.Generic;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.User
{
    internal sealed class UserSettings
    {
        /// <summary>
        /// Starts empty: no token, session or entitlement is stored, so sign-in stays required.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static UserSettings Current { get; } = new UserSettings();

        internal SelectionFilterRememberedData SelectionFilter { get; set; } = new SelectionFilterRememberedData();

        internal static object GetValue(string name)
        {
            lock (values)
            {
                return values.TryGetValue(name, out object value) ? value : null;
            }
        }

        internal static void SetValue(string name, object value)
        {
            lock (values)
            {
                values[name] = value;
            }
        }
    }
}
