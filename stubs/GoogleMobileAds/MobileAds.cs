// Stand-in for the Google Mobile Ads plug-in: the types that the fragments in src/GoogleMobileAds only name.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class CustomNativeTemplateAd { }
}
