using System;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// One accepted licence agreement, kept in the user settings for the product version it was
    /// accepted for.
    /// </summary>
    [Serializable]
    public class EulaAcceptance
    {
        public string ProductVersion { get; set; }

        public DateTime AcceptedOn { get; set; }
    }
}
