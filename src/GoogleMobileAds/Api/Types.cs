/*
 * Defines the banner screen positions and the gender values that ad requests can carry.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    };

    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
