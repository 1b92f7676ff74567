// Stand-in for Android.Content (Context, intents, receivers, service connections, dialog interfaces, shared preferences), Android.Content.PM, Android.Preferences, Android.Net.Uri.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string NotificationService = "notification", LayoutInflaterService = "layout_inflater";
		Android.Views.LayoutInflater inflater;

		public virtual Context ApplicationContext => Application.Context;
		public virtual Resources Resources => Resources.Instance;
		public virtual AssetManager Assets => AssetManager.Instance;
		public virtual string PackageName => ActivityThread.Package;
		public virtual PackageManager PackageManager => PackageManager.Instance;
		public virtual Resources.Theme Theme => Resources.Theme.Instance;
		public string GetString (int resId) => Resources.GetString (resId);
		public virtual void StartActivity (Intent intent) => ActivityThread.StartActivity (intent);
		public virtual ComponentName StartService (Intent service) => ActivityThread.StartService (service);
		public virtual bool StopService (Intent service) => ActivityThread.StopService (service);
		/// <summary>
		/// The flags are ignored, so the service is always created as if AutoCreate were set, while
		/// Android creates it on bind only when BIND_AUTO_CREATE is passed.
		/// </summary>
		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags) => ActivityThread.BindService (service, conn);
		public virtual void UnbindService (IServiceConnection conn) => ActivityThread.UnbindService (conn);
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) => ActivityThread.RegisterReceiver (this, receiver, filter);
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => ActivityThread.UnregisterReceiver (receiver);
		/// <summary>
		/// The mode is ignored here, and every name maps to one cached instance for the whole
		/// process.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) => SharedPreferences.Get (name);

		/// <summary>
		/// Only the notification and layout inflater names are served, and every other service name
		/// gives null in this stub, while Android returns the matching system service.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService (string name) => name == NotificationService ? NotificationManager.Instance
			: name == LayoutInflaterService ? inflater ??= new Android.Views.LayoutInflater (this) : null;
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		public ContextWrapper (Context @base) { BaseContext = @base; }
		protected ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context BaseContext { get; private set; }
		protected virtual void AttachBaseContext (Context @base) => BaseContext = @base;
		internal void Attach (Context @base) => AttachBaseContext (@base);
		public override Java.Lang.Object GetSystemService (string name) => BaseContext != null ? BaseContext.GetSystemService (name) : base.GetSystemService (name);
	}

	[Flags]
	public enum ActivityFlags { ClearTask = 0x8000, ClearTop = 0x4000000, NewTask = 0x10000000, SingleTop = 0x20000000, NoHistory = 0x40000000 }

	[Flags]
	public enum Bind { None = 0, AutoCreate = 1 }

	public enum FileCreationMode { Private = 0 }

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW",
			ActionSend = "android.intent.action.SEND", ActionSendto = "android.intent.action.SENDTO",
			ActionChooser = "android.intent.action.CHOOSER", ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED",
			ExtraEmail = "android.intent.extra.EMAIL", ExtraCc = "android.intent.extra.CC", ExtraBcc = "android.intent.extra.BCC",
			ExtraSubject = "android.intent.extra.SUBJECT", ExtraText = "android.intent.extra.TEXT",
			ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE";
		Bundle extras;

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); }
		internal Intent (Intent o) { Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; Component = o.Component; extras = o.Extras; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; set; }
		public Bundle Extras => extras == null ? null : new Bundle (extras);

		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }

		Intent Put (string name, object value) { (extras ??= new Bundle ()).Put (name, value); return this; }
		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, string[] value) => Put (name, value);
		internal object Raw (string name) => extras?.Raw (name);
		public string GetStringExtra (string name) => Raw (name) as string;
		public string[] GetStringArrayExtra (string name) => Raw (name) as string[];
		public int GetIntExtra (string name, int defaultValue) => Raw (name) is int i ? i : defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => Raw (name) is bool b ? b : defaultValue;
		public static Intent CreateChooser (Intent target, string title) => new Intent (ActionChooser).Put (ExtraIntent, target).Put (ExtraTitle, title);

		// The host's line: action, data and the mail extras.
		internal string Describe ()
		{
			var parts = new List<string> { Action ?? "(no action)" };
			if (Data != null)
				parts.Add (Data.ToString ());
			foreach (var (key, label) in new[] { (ExtraEmail, "to"), (ExtraCc, "cc"), (ExtraBcc, "bcc"), (ExtraSubject, "subject"), (ExtraText, "text") })
				if (Raw (key) is object v)
					parts.Add (label + "=" + (v is string[] a ? string.Join (",", a) : v.ToString ()).Replace ("\n", "\\n"));
			return string.Join (" ", parts);
		}
	}

	public partial class IntentFilter : Java.Lang.Object
	{
		readonly List<string> actions = new List<string> ();
		public IntentFilter (string action) { actions.Add (action); }
		public void AddAction (string action) => actions.Add (action);
		public bool HasAction (string action) => actions.Contains (action);
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract partial class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract void OnReceive (Context context, Intent intent);
	}

	public partial interface IServiceConnection : IJavaObject
	{
		void OnServiceConnected (ComponentName name, IBinder service);
		void OnServiceDisconnected (ComponentName name);
	}

	public partial class ComponentName : Java.Lang.Object
	{
		/// <summary>
		/// A null context falls back to the manifest's package here, while Android throws on a null
		/// context.
		/// </summary>
		public ComponentName (Context pkg, Type cls) { PackageName = pkg?.PackageName ?? ActivityThread.Package; ClassName = cls.FullName; Type = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
		internal Type Type { get; }
	}

	public partial interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public partial interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel (IDialogInterface dialog); }
	public partial interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss (IDialogInterface dialog); }

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	public partial interface ISharedPreferences : IJavaObject
	{
		bool Contains (string key);
		ISharedPreferencesEditor Edit ();
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		string GetString (string key, string defValue);
	}

	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
		void Apply ();
		bool Commit ();
	}

	// One preferences file, kept in memory and written to shared_prefs/NAME.xml under the Personal folder.
	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();
		readonly string path;

		internal static SharedPreferences Get (string name)
		{
			lock (open)
				return open.TryGetValue (name, out var p) ? p : open [name] = new SharedPreferences (name);
		}

		SharedPreferences (string name)
		{
			path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "shared_prefs", name + ".xml");
			if (File.Exists (path))
				foreach (var e in XDocument.Load (path).Root.Elements ())
					map [(string) e.Attribute ("name")] = e.Name.LocalName == "boolean" ? bool.Parse ((string) e.Attribute ("value"))
						: e.Name.LocalName == "int" ? int.Parse ((string) e.Attribute ("value"), CultureInfo.InvariantCulture) : e.Value;
		}

		/// <summary>
		/// A stored value of another type gives the default here, while Android throws a
		/// ClassCastException.
		/// </summary>
		T Get<T> (string key, T defValue) { lock (map) return map.TryGetValue (key, out var v) && v is T t ? t : defValue; }
		public bool Contains (string key) { lock (map) return map.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public string GetString (string key, string defValue) => Get (key, defValue);
		public ISharedPreferencesEditor Edit () => new Editor { owner = this };

		void Save (Dictionary<string, object> changes)
		{
			lock (map) {
				foreach (var c in changes)
					if (c.Value == null) map.Remove (c.Key); else map [c.Key] = c.Value;
				Directory.CreateDirectory (Path.GetDirectoryName (path));
				new XDocument (new XElement ("map", map.Select (kv => kv.Value is string s ? new XElement ("string", new XAttribute ("name", kv.Key), s)
					: new XElement (kv.Value is bool ? "boolean" : "int", new XAttribute ("name", kv.Key), new XAttribute ("value", kv.Value.ToString ().ToLowerInvariant ()))))).Save (path);
			}
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			internal SharedPreferences owner;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			ISharedPreferencesEditor Put (string key, object value) { lock (changes) changes [key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);
			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);
			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
			/// <summary>
			/// Apply writes the file synchronously on the calling thread here, while Android
			/// updates memory at once and writes to disk in the background.
			/// </summary>
			public void Apply () => Commit ();

			public bool Commit ()
			{
				lock (changes) {
					owner.Save (changes);
					changes.Clear ();
				}
				// This always returns true, and a failed write throws an IO exception instead of
				// returning false as Android does.
				return true;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	[Flags]
	public enum PackageInfoFlags { Activities = 1 }

	// Answers for the app's own package, from its AndroidManifest.xml.
	public partial class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();

		/// <summary>
		/// Only the app's own package is known, so any other package name throws
		/// NameNotFoundException here even when Android would find that package installed.
		/// </summary>
		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) => packageName != ActivityThread.Package ? throw new NameNotFoundException (packageName)
			: new PackageInfo { PackageName = packageName, VersionName = ActivityThread.VersionName, VersionCode = ActivityThread.VersionCode, ApplicationInfo = new ApplicationInfo { PackageName = packageName } };

		public partial class NameNotFoundException : Exception { public NameNotFoundException (string name) : base (name) { } }
	}

	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public ApplicationInfo ApplicationInfo { get; set; }
	}

	public partial class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string LoadLabel (PackageManager pm) => Resources.Instance.Resolve (ActivityThread.Label) ?? PackageName;
	}
}

namespace Android.Preferences
{
	public partial class PreferenceManager : Java.Lang.Object
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context) => context.GetSharedPreferences (context.PackageName + "_preferences", FileCreationMode.Private);
	}

	public partial class PreferenceFragment : Android.App.Fragment { }
}

namespace Android.Net
{
	public partial class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) => new Uri (uriString);
		public override string ToString () => text;
	}
}
