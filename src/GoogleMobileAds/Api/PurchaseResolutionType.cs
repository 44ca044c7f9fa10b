/*
 * Outcomes passed to RecordResolution; Failure is listed first, so it is value 0 and the default.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,

        Success,

        Cancelled,

        InvalidProduct
    }
}
