/*
 * Ad request enums: targeting gender and the single native ad template type.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }

    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
