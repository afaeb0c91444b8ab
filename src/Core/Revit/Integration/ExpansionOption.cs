/*
 * Serializable choice: no expansion, or expansion that includes or excludes the container.
 */
using System;

namespace alleBex.Core.Revit.Integration
{
    [Serializable]
    public enum ExpansionOption
    {
        NoExpansion,
        ExpandAndIncludeContainer,
        ExpandAndExcludeContainer,
    }
}
