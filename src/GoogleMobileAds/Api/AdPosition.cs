using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The order of these values may matter to native plugin code that receives them as
        /// integers.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
