/*
 * Serializable scope with explicit values; None is -1, so default(SelectionScope) is Project
 * rather than None.
 */
using System;

namespace alleBex.Core.Revit.Integration
{
    [Serializable]
    public enum SelectionScope
    {
        Project = 0,
        View = 1,
        Selection = 2,
        Prompt = 3,
        None = -1,
    }
}
