// Stand-in for the Java side of the BlurDialogFragment library (fr.welnenia.lib.blurdialogfragment):
// the engine is a renderer, so it keeps its settings and prints the blur it draws and removes.
using System;
using Android.Runtime;

namespace fr.welnenia.lib.blurdialogfragment
{
	public class BlurDialogEngine
	{
		public const int DEFAULT_BLUR_RADIUS = 8;
		public const float DEFAULT_BLUR_DOWN_SCALE_FACTOR = 4f;

		readonly Android.App.Activity activity;
		int radius = DEFAULT_BLUR_RADIUS;
		float downScale = DEFAULT_BLUR_DOWN_SCALE_FACTOR;
		bool actionBar, renderScript, dimming, debugging, blurred;

		public BlurDialogEngine (Android.App.Activity holdingActivity) { activity = holdingActivity; }

		public void debug (bool enable) => debugging = enable;
		public void setBlurRadius (int radius) => this.radius = radius;
		public void setDownScaleFactor (float factor) => downScale = factor;
		public void setBlurActionBar (bool enable) => actionBar = enable;
		public void setUseRenderScript (bool enable) => renderScript = enable;
		public void setDimmingEnable (bool enable) => dimming = enable;

		/// <summary>Draws the blurred background unless it is already drawn (a retained instance redraws it).</summary>
		public void onResume (bool retainedInstance)
		{
			if (blurred && !retainedInstance)
				return;
			blurred = true;
			Out.WriteLine ("blur: drawn over " + Name + " " + Settings);
		}

		public void onDismiss ()
		{
			if (!blurred)
				return;
			blurred = false;
			Out.WriteLine ("blur: removed from " + Name);
		}

		static System.IO.TextWriter Out => Android.App.ActivityThread.Out ?? Console.Out;
		string Name => activity?.GetType ().Name ?? "(no activity)";
		string Settings => FormattableString.Invariant ($"(radius {radius}, down-scale {downScale}, action bar {(actionBar ? "blurred" : "kept")}, RenderScript {(renderScript ? "on" : "off")}, dimming {(dimming ? "on" : "off")}{(debugging ? ", debug" : "")})");

		public override string ToString () => "BlurDialogEngine " + Settings + (blurred ? " blurring " + Name : "");
	}

	/// <summary>The library's fragment: a managed subclass's overridden getters reach it through JNIEnv.CallVirtual.</summary>
	public class BlurDialogFragment
	{
		BlurDialogEngine engine;

		public int getBlurRadius () => BlurDialogEngine.DEFAULT_BLUR_RADIUS;
		public float getDownScaleFactor () => BlurDialogEngine.DEFAULT_BLUR_DOWN_SCALE_FACTOR;
		public bool isDimmingEnable () => false;
		public bool isActionBarBlurred () => false;
		public bool isDebugEnable () => false;
		public bool isRenderScriptEnable () => false;

		public void onResume ()
		{
			var fragment = JNIEnv.PeerOf (this) as Android.App.Fragment;
			engine ??= new BlurDialogEngine (fragment?.Activity);
			engine.setBlurRadius (JNIEnv.CallVirtual<int> (this, "getBlurRadius", "()I"));
			engine.setDownScaleFactor (JNIEnv.CallVirtual<float> (this, "getDownScaleFactor", "()F"));
			engine.setDimmingEnable (JNIEnv.CallVirtual<bool> (this, "isDimmingEnable", "()Z"));
			engine.setBlurActionBar (JNIEnv.CallVirtual<bool> (this, "isActionBarBlurred", "()Z"));
			engine.debug (JNIEnv.CallVirtual<bool> (this, "isDebugEnable", "()Z"));
			engine.setUseRenderScript (JNIEnv.CallVirtual<bool> (this, "isRenderScriptEnable", "()Z"));
			engine.onResume (fragment != null && fragment.RetainInstance);
		}

		public void onDismiss (Android.Content.IDialogInterface dialog) => engine?.onDismiss ();

		public override string ToString () => "BlurDialogFragment " + engine;
	}
}
