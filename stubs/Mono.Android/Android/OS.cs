// Stand-in for Android.OS (Bundle, battery constants, Looper/Handler on the host's UI queue, binders), Android.Media.SoundPool and Java.Util.Locale.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public Bundle () { }
		public Bundle (Bundle b) { map = new Dictionary<string, object> (b.map); }

		internal void Put (string key, object value) => map [key] = value;
		internal object Raw (string key) => map.GetValueOrDefault (key);
		public bool ContainsKey (string key) => map.ContainsKey (key);
		public void Remove (string key) => map.Remove (key);
		public void PutString (string key, string value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public string GetString (string key) => Raw (key) as string;
		public int GetInt (string key, int defaultValue = 0) => Raw (key) is int i ? i : defaultValue;
		public bool GetBoolean (string key, bool defaultValue = false) => Raw (key) is bool b ? b : defaultValue;
	}

	public partial class BatteryManager : Java.Lang.Object
	{
		public const string ExtraLevel = "level", ExtraScale = "scale", ExtraPlugged = "plugged", ExtraStatus = "status";
	}

	public enum BatteryPlugged { Ac = 1, Usb = 2, Wireless = 4 }

	public enum BatteryStatus { Unknown = 1, Charging = 2, Discharging = 3, NotCharging = 4, Full = 5 }

	public sealed partial class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
	}

	// Posts to the host's UI queue (the only looper).
	public partial class Handler : Java.Lang.Object
	{
		public Handler (Looper looper) { }
		public bool Post (Action action) { ActivityThread.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { ActivityThread.Post (action, delayMillis); return true; }
	}

	public partial interface IBinder : IJavaObject { }

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public partial class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
		protected Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Media
{
	public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

	// Loads raw resources by id; playing one prints "sound: NAME".
	public partial class SoundPool : Java.Lang.Object
	{
		readonly List<string> sounds = new List<string> ();

		public SoundPool (int maxStreams, Stream streamType, int srcQuality) { }

		public int Load (Context context, int resId, int priority)
		{
			lock (sounds) {
				sounds.Add (context.Resources.GetResourceEntryName (resId));
				return sounds.Count;
			}
		}

		/// <summary>
		/// Volumes, priority, loop and rate are ignored, and the sound id itself is returned where
		/// Android returns a stream id.
		/// </summary>
		public int Play (int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			lock (sounds)
				if (soundID < 1 || soundID > sounds.Count)
					return 0;
			ActivityThread.Print ("sound: " + sounds [soundID - 1]);
			return soundID;
		}
	}
}

namespace Java.Util
{
	public sealed partial class Locale : Java.Lang.Object
	{
		/// <summary>
		/// Language and country are kept as given; Java lowercases the language and uppercases the
		/// country.
		/// </summary>
		public Locale (string language, string country) { Language = language; Country = country; }
		public static Locale Default { get; set; } = new Locale ("en", "US");
		public string Language { get; }
		public string Country { get; }
		public string Script { get; private set; } = "";

		/// <summary>language[-Script][-REGION], as a device's locale list gives it.</summary>
		public static Locale ForLanguageTag (string tag)
		{
			// Case is not normalized and anything after the region, such as variants or
			// extensions, is dropped, unlike Java's forLanguageTag.
			var p = tag.Split ('-').ToList ();
			string script = p.Count > 1 && p [1].Length == 4 ? p [1] : "";
			if (script != "")
				p.RemoveAt (1);
			return new Locale (p [0], p.Count > 1 ? p [1] : "") { Script = script };
		}

		// Java's forms: de_DE, sr_RS_#Latn, zh__#Hans; the tag de-DE, sr-Latn-RS.
		public override string ToString () => Language + (Country + Script == "" ? "" : "_" + Country) + (Script == "" ? "" : "_#" + Script);
		public string ToLanguageTag () => string.Join ("-", new[] { Language, Script, Country }.Where (s => s != ""));
	}
}
