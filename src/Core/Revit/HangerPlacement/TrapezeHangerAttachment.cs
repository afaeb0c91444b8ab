/*
 * Serializable trapeze hanger attachment choice; None is the first member, so it is the default.
 */
using System;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    public enum TrapezeHangerAttachment
    {
        None,
        BeamClamp,
        BlueBanger,
        Embed,
        RodCoupling
    }
}
