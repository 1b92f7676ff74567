/*
 * Checks that a BlurDialogFragment subclass's radius and down-scale overrides reach the blur
 * engine when the fragment is shown. It then drives a BlurDialogEngine directly through its
 * setters, OnResume, OnDismiss and Dispose. ActivityThread.Out captures the blur lines both paths
 * write, and the test compares them in order.
 */
using System.IO;
using System.Linq;
using Android.App;
using FR.Welnenia.Lib.Blurdialogfragment;
using Xunit;

public class BlurTests
{
	class Host : Activity { }

	class Soft : BlurDialogFragment
	{
		/// <summary>
		/// These values differ from the engine settings used later, so the first captured line,
		/// with radius 12 and down-scale 2.5, shows they came from these overrides.
		/// </summary>
		protected override int BlurRadius => 12;
		protected override float DownScaleFactor => 2.5f;
	}

	// The subclass's overrides reach the engine on resume; the engine as the app drives it.
	[Fact]
	public void BlursWithOverriddenValuesAndAsTheAppDrivesIt ()
	{
		var output = new StringWriter ();
		ActivityThread.Out = output;
		ActivityThread.Start ();
		ActivityThread.Launch (typeof (Host));
		var activity = ActivityThread.TopActivity;

		var fragment = new Soft ();
		fragment.Show (activity.FragmentManager, "blur");
		fragment.Dismiss ();

		var engine = new BlurDialogEngine (activity);
		engine.Debug (false);
		engine.SetBlurRadius (6);
		engine.SetDownScaleFactor (8);
		engine.SetBlurActionBar (false);
		engine.SetUseRenderScript (true);
		engine.OnResume (false);
		Assert.EndsWith ("blurring Host", engine.ToString ());
		engine.OnDismiss ();
		engine.Dispose ();

		Assert.Equal (new [] {
			"blur: drawn over Host (radius 12, down-scale 2.5, action bar kept, RenderScript off, dimming off)",
			"blur: removed from Host",
			"blur: drawn over Host (radius 6, down-scale 8, action bar kept, RenderScript on, dimming off)",
			"blur: removed from Host",
		}, output.ToString ().Split ('\n').Select (l => l.TrimEnd ()).Where (l => l.StartsWith ("blur:")));
	}
}
