/*
 * Copies each setting of a managed ad request into a native request object created through the
 * Externs bindings, and returns the native pointer. Keywords, test devices and extras are added
 * with one call per entry. Birthday, gender and the child-directed tag are sent only when they are
 * set, and a request agent label is applied last.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.iOS
{
    internal class Utils
    {

        // Converts the C# AdRequest to a bridged GADURequest and returns the
        // IntPtr to the object.
        public static IntPtr BuildAdRequest(AdRequest request)
        {
            IntPtr unmanagedRequest = Externs.GADUCreateRequest();

            // Set Keywords.
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(unmanagedRequest, keyword);
            }

            // Set TestDevices.
            foreach (string deviceID in request.TestDevices)
            {
                Externs.GADUAddTestDevice(unmanagedRequest, deviceID);
            }

            if (request.Birthday != null)
            {
                // The null check above makes GetValueOrDefault return the real date. Only the
                // year, month and day are passed across.
                DateTime birthday = request.Birthday.GetValueOrDefault();
                Externs.GADUSetBirthday(unmanagedRequest, birthday.Year,
                                        birthday.Month, birthday.Day);
            }

            if (request.Gender != null)
            {
                // The gender enum crosses the native boundary as its integer value.
                Externs.GADUSetGender(unmanagedRequest, (int)request.Gender.GetValueOrDefault());
            }

            if (request.TagForChildDirectedTreatment != null)
            {
                Externs.GADUTagForChildDirectedTreatment(unmanagedRequest,
                                                request.TagForChildDirectedTreatment.GetValueOrDefault());
            }

            foreach (KeyValuePair<string, string> entry in request.Extras)
            {
                Externs.GADUSetExtra(unmanagedRequest, entry.Key, entry.Value);
            }

            Externs.GADUSetRequestAgent(unmanagedRequest, "unity-3.0.3");

            return unmanagedRequest;
        }
    }
}
