using MvvmCross.Platform;

namespace ElraLin
{
    /// <summary>
    /// The free version's notice for the locked night and nuclear modes; it unlocks nothing.
    /// </summary>
    public static class Trial
    {
        public static void ShowNotice(bool showAd)
        {
            ILocalize localize = Mvx.Resolve<ILocalize>();
            Mvx.Resolve<IDialog>().Show(localize.GetString("FreeTextTitle"), localize.GetString("FreeText"));
            if (showAd)
            {
                Mvx.Resolve<IAdvertisments>().ShowInterstitial();
            }
        }
    }
}
