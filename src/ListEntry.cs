// The JSON path filters walk Newtonsoft.Json's token tree under the names that the files give it.
global using ParameterValue = Newtonsoft.Json.Linq.JToken;
global using ElementFilterRule = Newtonsoft.Json.Linq.JContainer;
global using DocumentTask = Newtonsoft.Json.Linq.JProperty;

using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace alleBex
{
    /// <summary>
    /// One step of a JSON path: it turns the tokens reached so far into the tokens it selects.
    /// </summary>
    internal abstract class ListEntry
    {
        public abstract IEnumerable<ParameterValue> SelectByKeys(ParameterValue context, IEnumerable<ParameterValue> source, JsonSelectSettings options);

        /// <summary>
        /// The next token of a depth-first walk below <paramref name="originalParent"/>: into the
        /// container's first child when it has one, otherwise on to the next sibling of the
        /// nearest token that has one; null once the walk is back at the parent.
        /// </summary>
        protected static ParameterValue GetNextScanValue(ParameterValue originalParent, ParameterValue container, ParameterValue value)
        {
            if (container != null && container.HasValues)
            {
                return container.First;
            }
            while (value != null && value != originalParent && value == value.Parent.Last)
            {
                value = value.Parent;
            }
            if (value == null || value == originalParent)
            {
                return null;
            }
            return value.Next;
        }
    }
}
