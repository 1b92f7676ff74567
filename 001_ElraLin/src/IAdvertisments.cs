/*
 * Interface through which shared code asks the platform for an interstitial ad.
 */
namespace ElraLin
{
    interface IAdvertisments
    {
        void ShowInterstitial();
    }
}
