// Example of the BlurDialogFragment binding (002_FR) on the host stand-in: a subclass's overridden
// getters are what the library's Java side blurs with, and the engine driven as the app's dialogs do.
using System;
using Android.App;
using FR.Welnenia.Lib.Blurdialogfragment;

class HostActivity : Activity { }

class SoftBlurFragment : BlurDialogFragment
{
	protected override int BlurRadius => 12;
	protected override float DownScaleFactor => 2.5f;
}

static class Program
{
	static void Main ()
	{
		ActivityThread.Start ();
		ActivityThread.Launch (typeof (HostActivity));
		var activity = ActivityThread.TopActivity;

		var fragment = new SoftBlurFragment ();
		fragment.Show (activity.FragmentManager, "blur");
		Console.WriteLine ("java side: " + fragment);
		fragment.Dismiss ();

		var engine = new BlurDialogEngine (activity);
		engine.Debug (false);
		engine.SetBlurRadius (6);
		engine.SetDownScaleFactor (8);
		engine.SetBlurActionBar (false);
		engine.SetUseRenderScript (true);
		engine.OnResume (false);
		Console.WriteLine ("java side: " + engine);
		engine.OnDismiss ();
		engine.Dispose ();
	}
}
