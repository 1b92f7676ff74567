/*
 * Launcher activity that shows activity_splash while MvvmCross runs its setup; NoHistory keeps it
 * out of the back stack.
 */
using Android.App;
using Android.Content.PM;

using MvvmCross.Droid.Views;

namespace ElraLin.Droid
{
	[Activity (Label = "Plug Helper", MainLauncher = true, Icon = "@mipmap/ic_launcher", Theme = "@style/Theme.Splash", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]			
	public class SplashScreen : MvxSplashScreenActivity
	{
		public SplashScreen () : base(Resource.Layout.activity_splash)
		{
		}
	}
}
