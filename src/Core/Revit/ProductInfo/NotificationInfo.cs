/*
 * Holds serializable notification preferences, with defaults that check every 5, show pop-ups, and
 * keep normal notifications out of both the indicator and the pop-ups.
 */
using System;

namespace alleBex.Core.Revit.ProductInfo
{
    [Serializable]
    public class NotificationInfo
    {
        public NotificationInfo()
        {

        }

        public double CheckInterval { get; set; } = 5;

        public bool IncludeNormalInIndicator { get; set; } = false;

        public bool DisplayPopup { get; set; } = true;

        public bool IncludeNormalInPopup { get; set; } = false;

        public string LastNotificationTime { get; set; }
    }
}
