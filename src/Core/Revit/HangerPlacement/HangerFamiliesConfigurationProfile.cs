namespace alleBex.Core.Revit.HangerPlacement
{
    using System;

    /// <summary>
    /// One named hanger profile of the document's hanger families configuration.
    /// </summary>
    [Serializable]
    public class HangerFamiliesConfigurationProfile : HangerFamiliesConfigurationProfileBase
    {
        public override HangerContentSelection HangerContent { get; set; }
    }
}
