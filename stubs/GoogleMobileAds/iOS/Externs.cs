// Stands in for the iOS Mobile Ads SDK's native calls: a request is a managed list on which each call records what it sets.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GoogleMobileAds.iOS
{
    internal class Externs
    {
        internal static IntPtr GADUCreateRequest()
        {
            // Returns a handle to a managed list; the plugin's call creates a native request
            // instead.
            return GCHandle.ToIntPtr(GCHandle.Alloc(new List<string>()));
        }

        static void Record(IntPtr request, string entry)
        {
            ((List<string>)GCHandle.FromIntPtr(request).Target).Add(entry);
        }

        internal static void GADUAddKeyword(IntPtr request, string keyword)
        {
            Record(request, "keyword " + keyword);
        }

        internal static void GADUAddTestDevice(IntPtr request, string deviceId)
        {
            Record(request, "test device " + deviceId);
        }

        internal static void GADUSetBirthday(IntPtr request, int year, int month, int day)
        {
            Record(request, "birthday " + year + "-" + month + "-" + day);
        }

        internal static void GADUSetGender(IntPtr request, int genderCode)
        {
            Record(request, "gender " + genderCode);
        }

        internal static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment)
        {
            Record(request, "child directed " + childDirectedTreatment);
        }

        internal static void GADUSetExtra(IntPtr request, string key, string value)
        {
            Record(request, "extra " + key + "=" + value);
        }

        internal static void GADUSetRequestAgent(IntPtr request, string requestAgent)
        {
            Record(request, "request agent " + requestAgent);
        }
    }
}
