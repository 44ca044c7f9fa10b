// Stands in for the Mobile Ads request: what Utils.BuildAdRequest reads, built empty.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public List<string> Keywords { get; } = new List<string>();
        public List<string> TestDevices { get; } = new List<string>();
        public DateTime? Birthday { get; }
        public Gender? Gender { get; }
        public bool? TagForChildDirectedTreatment { get; }
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();

        public class Builder
        {
            public AdRequest Build()
            {
                // Always empty; the plugin's Builder keeps what was added to it.
                return new AdRequest();
            }
        }
    }
}
