// Stand-in for the Google Play services ads SDK (Xamarin.GooglePlayServices.Ads): no network; a load
// succeeds, a show prints a line on the host output.
using System;
using Android.App;
using Android.Content;

namespace Android.Gms.Ads
{
	public class AdListener : Java.Lang.Object
	{
		public virtual void OnAdClosed () { }
		public virtual void OnAdFailedToLoad (int errorCode) { }
		public virtual void OnAdLoaded () { }
		public virtual void OnAdOpened () { }
	}

	public sealed class AdRequest : Java.Lang.Object
	{
		AdRequest () { }

		public sealed class Builder : Java.Lang.Object
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public sealed class InterstitialAd : Java.Lang.Object
	{
		public InterstitialAd (Context context) { }

		public string AdUnitId { get; set; }
		public AdListener AdListener { get; set; }
		public bool IsLoading { get; private set; }
		public bool IsLoaded { get; private set; }

		public void LoadAd (AdRequest request)
		{
			if (string.IsNullOrEmpty (AdUnitId))
				throw new InvalidOperationException ("The ad unit ID must be set on InterstitialAd before LoadAd is called.");
			IsLoading = true;
			ActivityThread.Post (() => {
				IsLoading = false;
				IsLoaded = true;
				AdListener?.OnAdLoaded ();
			});
		}

		/// <summary>Shows a loaded ad; the user closes it right away.</summary>
		public void Show ()
		{
			if (!IsLoaded)
				return;
			IsLoaded = false;
			ActivityThread.Out.WriteLine ("ad: interstitial shown (" + AdUnitId + ")");
			ActivityThread.Post (() => AdListener?.OnAdOpened ());
			ActivityThread.Post (() => AdListener?.OnAdClosed ());
		}
	}
}
