// Stand-in for the mobile ads plug-in's AdSize: ads are not served here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
