using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace ElraLin.Droid
{
    /// <summary>
    /// Shows messages as alert dialogs on the current top activity. The name clashes with
    /// Android.App.Dialog, so Android's types are written in full here.
    /// </summary>
    public class Dialog : IDialog
    {
        public void Show(String title, String text)
        {
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            new Android.App.AlertDialog.Builder(activity)
                .SetTitle(title)
                .SetMessage(text)
                .SetPositiveButton("OK", (s, e) => { })
                .Show();
        }

        public void ShowURL(String title, String text, String url, bool showAd = false)
        {
            Show(title, text + "\n" + url);
            if (showAd)
            {
                Mvx.Resolve<IAdvertisments>().ShowInterstitial();
            }
        }
    }
}
