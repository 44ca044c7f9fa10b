// Stands in for the Mobile Ads types that IBannerClient names; nothing uses them, so they stay empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
