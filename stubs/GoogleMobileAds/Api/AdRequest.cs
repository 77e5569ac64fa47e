// Stand-in for the mobile ads plug-in's AdRequest: ads are not served here.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
