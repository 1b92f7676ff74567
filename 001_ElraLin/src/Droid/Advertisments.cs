/*
 * Wraps one interstitial ad that is reused for every show request. The first ShowInterstitial call
 * starts a load, and the listener shows the ad as soon as it arrives. Each close sets shownAd and
 * preloads the next ad, which the load callback then holds back. The next ShowInterstitial call
 * shows that preloaded ad directly and clears shownAd, so from then on closes and calls alternate
 * between preloading and showing.
 */
using Android.Content;
using Android.Gms.Ads;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

using XLabs.Ioc;

namespace ElraLin.Droid
{
    public class Advertisments : IAdvertisments
    {
        // for ad
        InterstitialAd ad;
        /// <summary>
        /// True once an ad has been closed and its successor requested; while true, a finished load
        /// is kept for later rather than shown.
        /// </summary>
        bool shownAd = false;

        public Advertisments()
        {
            // Needs the MvvmCross Android globals to be registered before this constructor runs.
            var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            ad = new InterstitialAd(context);

            ad.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

            adlistener listener = new adlistener();
            listener.AdClosed += new adlistener.AdClosedEvent(()=>
            {
                shownAd = true;
                requestNewInterstitial(ad);
            });
            listener.AdLoaded += new adlistener.AdLoadedEvent(() =>
            {
                if(!shownAd)
                    ad.Show();
            });

            ad.AdListener = listener;
        }

        public void ShowInterstitial()
        {
            if(shownAd)
            {
                //just reshow previously loaded ad and go back
                ad.Show();
                shownAd = false;
            }
            else
            {
                if(!ad.IsLoading && !ad.IsLoaded)
                {
                    requestNewInterstitial(ad);
                }

                else if(ad.IsLoading)
                {
                    // we hack around the identification that an
                    // ad has been loaded by checking for !shownAd
                    // as soon as a load is requested while showning an
                    // ad we are safe to continue 
                    shownAd = false;
                }
            }
        }

        private void requestNewInterstitial(InterstitialAd ad)
        {
            AdRequest.Builder req = new AdRequest.Builder();
            ad.LoadAd(req.Build());
        }

        /// <summary>
        /// Turns the SDK's listener callbacks into C# events, calling any handler before the base
        /// implementation.
        /// </summary>
        private class adlistener : AdListener
        {
            public override void OnAdLoaded()
            {
                if (AdLoaded != null)
                    AdLoaded();

                base.OnAdLoaded();
            }

            public override void OnAdClosed()
            {
                if (AdClosed != null)
                    AdClosed();

                base.OnAdClosed();
            }

            public override void OnAdOpened()
            {
                if (AdOpened != null)
                    AdOpened();

                base.OnAdOpened();
            }

            public event AdLoadedEvent AdLoaded;
            public delegate void AdLoadedEvent();

            public event AdClosedEvent AdClosed;
            public delegate void AdClosedEvent();

            public event AdOpenedEvent AdOpened;
            public delegate void AdOpenedEvent();
        }
    }
}
