/*
 * Gender values numbered 0 to 2, with Unknown as the 0 default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
