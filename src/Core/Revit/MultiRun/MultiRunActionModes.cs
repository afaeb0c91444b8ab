/*
 * Flags enum: EntirePath, ChangeOfDirection and Single are separate bits, so a value of 3 means
 * EntirePath plus ChangeOfDirection.
 */
using System;

namespace alleBex.Core.Revit.MultiRun
{
    [Flags()]
    public enum MultiRunActionModes
    {
        None = 0,        
        EntirePath = 1,
        ChangeOfDirection = 2,
        Single = 4
    }
}
