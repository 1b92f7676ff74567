// Stand-in for the Android host process: ActivityThread starts the application, drives activity and service lifecycles,
// delivers broadcasts (the sticky battery intent), runs the UI-thread queue and dumps the screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public static partial class ActivityThread
	{
		sealed class Running { public Service Service; public IBinder Binder; public Intent BindIntent; public bool Started, Bound; public int StartId; public List<IServiceConnection> Connections = new List<IServiceConnection> (); }

		static readonly object gate = new object (), queueGate = new object ();
		static readonly List<(long due, Action action)> queue = new List<(long, Action)> ();
		static readonly List<Activity> activities = new List<Activity> ();
		static readonly List<Dialog> dialogs = new List<Dialog> ();
		static readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)> ();
		static readonly Dictionary<Type, Running> services = new Dictionary<Type, Running> ();
		/// <summary>
		/// The battery starts at a fixed 50 of 100, unplugged and discharging, until SetBattery
		/// replaces it, while a device reports its real state.
		/// </summary>
		static Intent battery = BatteryIntent (50, 100, 0, (int) BatteryStatus.Discharging);
		static Thread ui;
		static int busy;
		static bool referencesLoaded;

		public static TextWriter Out { get; set; } = Console.Out;
		public static string AppDir { get; private set; } = AppContext.BaseDirectory;
		public static bool IsUiThread => ui == null || Thread.CurrentThread == ui;
		public static Activity TopActivity { get { lock (gate) return activities.LastOrDefault (); } }
		public static IReadOnlyList<Activity> Activities { get { lock (gate) return activities.ToList (); } }
		public static IReadOnlyList<Dialog> OpenDialogs { get { lock (gate) return dialogs.ToList (); } }
		internal static string Package, VersionName, Label;
		internal static int VersionCode;

		static ActivityThread () => ReadManifest ();

		internal static void Print (string line) { lock (queueGate) Out.WriteLine (line); }

		// The calling thread becomes the UI thread. Creates the app's files folder (Personal; on a device it always exists)
		// and the Application (the app's [Application] subclass, if any).
		public static void Start (string appDir = null)
		{
			ui = Thread.CurrentThread;
			AppDir = appDir ?? AppDir;
			Environment.GetFolderPath (Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
			ReadManifest ();
			var type = LoadedAssemblies ().SelectMany (Types).FirstOrDefault (t => typeof (Application).IsAssignableFrom (t) && t.IsDefined (typeof (ApplicationAttribute), false));
			var app = (Application) Create (type ?? typeof (Application));
			Application.Context = app;
			app.OnCreate ();
		}

		static void ReadManifest ()
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var file = Path.Combine (AppDir, "AndroidManifest.xml");
			var m = File.Exists (file) ? XDocument.Load (file).Root : null;
			// Without a manifest file the package is app, the version 1.0 and the code 1, fixed
			// values that Android always reads from the installed manifest.
			Package = (string) m?.Attribute ("package") ?? "app";
			VersionName = (string) m?.Attribute (android + "versionName") ?? "1.0";
			VersionCode = int.TryParse ((string) m?.Attribute (android + "versionCode"), out var code) ? code : 1;
			Label = (string) m?.Element ("application")?.Attribute (android + "label");
		}

		// The loaded assemblies, after loading what the program references (the app, with its Resource class).
		internal static Assembly[] LoadedAssemblies ()
		{
			if (!referencesLoaded && Assembly.GetEntryAssembly () is Assembly entry)
				foreach (var r in entry.GetReferencedAssemblies ())
					try { Assembly.Load (r); } catch (Exception) { }
			referencesLoaded = true;
			return AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).ToArray ();
		}

		internal static IEnumerable<Type> Types (Assembly a)
		{
			try {
				return a.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		static object Create (Type t)
		{
			var o = (Java.Lang.Object) (t.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null ? Activator.CreateInstance (t, true)
				: Activator.CreateInstance (t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null));
			o.EnsureJavaSide ();
			return o;
		}

		// ---- the UI thread's queue ----

		public static void Post (Action action) => Post (action, 0);

		internal static void Post (Action action, long delayMillis)
		{
			lock (queueGate) {
				var due = Environment.TickCount64 + Math.Max (0, delayMillis);
				int i = queue.Count;
				while (i > 0 && queue [i - 1].due > due)
					i--;
				queue.Insert (i, (due, action));
				Monitor.PulseAll (queueGate);
			}
		}

		// Runs the queue for this long (and at least everything already due).
		public static void Pump (TimeSpan time)
		{
			var end = Environment.TickCount64 + (long) time.TotalMilliseconds;
			while (true) {
				Action next;
				lock (queueGate) {
					long now;
					while ((queue.Count == 0 || queue [0].due > (now = Environment.TickCount64)) && (now = Environment.TickCount64) < end)
						Monitor.Wait (queueGate, (int) (Math.Min (end, queue.Count > 0 ? queue [0].due : end) - now));
					if (queue.Count == 0 || queue [0].due > Environment.TickCount64)
						return;
					next = queue [0].action;
					queue.RemoveAt (0);
				}
				next ();
			}
		}

		public static void RunOnUiThread (Action action)
		{
			if (IsUiThread)
				action ();
			else
				Post (action);
		}

		// ---- activities ----

		public static Activity Launch (Type activityType) => Launch (new Intent (Application.Context, activityType));

		public static Activity Launch (Intent intent)
		{
			StartActivity (intent.AddFlags (ActivityFlags.NewTask));
			Pump (TimeSpan.Zero);
			return TopActivity;
		}

		// One of the app's activities starts (on the UI thread, after a running lifecycle step); any other intent is printed.
		internal static void StartActivity (Intent intent)
		{
			var shown = intent.Action == Intent.ActionChooser && intent.Raw (Intent.ExtraIntent) is Intent target ? target : intent;
			var type = shown.Component?.Type;
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				Print ("intent: " + shown.Describe ());
				return;
			}
			if (busy > 0 || !IsUiThread) {
				Post (() => StartActivity (intent));
				return;
			}
			busy++;
			try {
				var flags = intent.Flags;
				var top = TopActivity;
				if (top?.GetType () == type && (flags.HasFlag (ActivityFlags.SingleTop) || type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode == LaunchMode.SingleTop)) {
					top.NewIntent (intent);
					return;
				}
				var doomed = flags.HasFlag (ActivityFlags.NewTask | ActivityFlags.ClearTask) ? Activities
					: flags.HasFlag (ActivityFlags.ClearTop) ? Activities.SkipWhile (a => a.GetType () != type).ToList () : new List<Activity> ();
				foreach (var a in doomed.Reverse ())
					Destroy (a);
				var previous = TopActivity;
				previous?.MoveTo (2);
				var activity = (Activity) Create (type);
				activity.Intent = intent;
				activity.Attach (Application.Context);
				lock (gate) activities.Add (activity);
				activity.MoveTo (3);
				if (previous != null && !previous.IsDestroyed) {
					previous.MoveTo (1);
					if (previous.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true || previous.Intent?.Flags.HasFlag (ActivityFlags.NoHistory) == true)
						Destroy (previous);
				}
			} finally {
				busy--;
			}
		}

		static void Destroy (Activity a)
		{
			a.IsFinishing = true;
			a.MoveTo (0);
			lock (gate) {
				activities.Remove (a);
				dialogs.RemoveAll (d => d.Context == a);
			}
		}

		// Pauses it, resumes the activity below, then stops and destroys it.
		internal static void Finish (Activity a)
		{
			a.IsFinishing = true;
			if (busy > 0 || !IsUiThread) {
				Post (() => Finish (a));
				return;
			}
			if (a.IsDestroyed)
				return;
			busy++;
			try {
				var wasTop = a == TopActivity;
				a.MoveTo (Math.Min (a.state, 2));
				lock (gate) activities.Remove (a);
				if (wasTop)
					TopActivity?.MoveTo (3);
				Destroy (a);
			} finally {
				busy--;
			}
		}

		// The Back key: cancels the top dialog (if cancelable), else the top activity's OnBackPressed.
		public static void Back ()
		{
			var dialog = OpenDialogs.LastOrDefault ();
			if (dialog == null)
				TopActivity?.OnBackPressed ();
			else if (dialog.Cancelable)
				dialog.Cancel ();
		}

		internal static void Opened (Dialog dialog, bool open)
		{
			lock (gate) {
				dialogs.Remove (dialog);
				if (open)
					dialogs.Add (dialog);
			}
		}

		// ---- services: one instance per type; OnBind once; connections hear OnServiceConnected from the UI queue ----

		static Running ServiceFor (Intent intent)
		{
			var type = intent.Component?.Type ?? throw new ArgumentException ("Service Intent must be explicit");
			lock (gate)
				if (services.TryGetValue (type, out var known))
					return known;
			var r = new Running { Service = (Service) Create (type) };
			r.Service.Attach (Application.Context);
			lock (gate) services [type] = r;
			r.Service.OnCreate ();
			return r;
		}

		internal static ComponentName StartService (Intent intent)
		{
			// OnCreate and OnStartCommand run at once on the caller's thread here, while Android
			// calls them later on the main thread.
			var r = ServiceFor (intent);
			r.Started = true;
			r.Service.OnStartCommand (intent, 0, ++r.StartId);
			return intent.Component;
		}

		internal static bool StopService (Intent intent)
		{
			Running r = null;
			lock (gate)
				if (intent.Component?.Type == null || !services.TryGetValue (intent.Component.Type, out r))
					return false;
			r.Started = false;
			StopIfIdle (r);
			return true;
		}

		internal static bool BindService (Intent intent, IServiceConnection conn)
		{
			var r = ServiceFor (intent);
			if (!r.Bound) {
				// OnBind runs at once on the calling thread here, while Android calls it
				// asynchronously on the main thread.
				r.Binder = r.Service.OnBind (r.BindIntent = intent);
				r.Bound = true;
			}
			lock (gate) {
				if (r.Connections.Contains (conn))
					return true;
				r.Connections.Add (conn);
			}
			if (r.Binder != null)
				Post (() => {
					lock (gate)
						if (!r.Connections.Contains (conn))
							return;
					conn.OnServiceConnected (intent.Component, r.Binder);
				});
			return true;
		}

		internal static void UnbindService (IServiceConnection conn)
		{
			List<Running> left;
			lock (gate)
				left = services.Values.Where (r => r.Connections.Remove (conn) && r.Connections.Count == 0).ToList ();
			foreach (var r in left) {
				// The result of OnUnbind is ignored and OnRebind is never called here, while
				// Android calls onRebind on the next bind when onUnbind returned true.
				r.Service.OnUnbind (r.BindIntent);
				StopIfIdle (r);
			}
		}

		static void StopIfIdle (Running r)
		{
			lock (gate)
				if (r.Started || r.Connections.Count > 0 || !services.Remove (r.Service.GetType ()))
					return;
			r.Service.OnDestroy ();
		}

		// ---- broadcasts and the battery ----

		static Intent BatteryIntent (int level, int scale, int plugged, int status) => new Intent (Intent.ActionBatteryChanged)
			.PutExtra (BatteryManager.ExtraLevel, level).PutExtra (BatteryManager.ExtraScale, scale)
			.PutExtra (BatteryManager.ExtraPlugged, plugged).PutExtra (BatteryManager.ExtraStatus, status);

		// Returns the sticky battery intent for its filter; a receiver also gets it (as it is then), from the UI queue.
		internal static Intent RegisterReceiver (Context context, BroadcastReceiver receiver, IntentFilter filter)
		{
			Intent sticky;
			lock (gate) {
				sticky = filter.HasAction (Intent.ActionBatteryChanged) ? new Intent (battery) : null;
				if (receiver != null)
					receivers.Add ((context, receiver, filter));
			}
			if (receiver != null && sticky != null)
				Post (() => { Intent now; lock (gate) now = new Intent (battery); Deliver (now, receiver); });
			return sticky;
		}

		/// <summary>
		/// A receiver that was never registered is silently ignored here, while Android throws
		/// IllegalArgumentException.
		/// </summary>
		internal static void UnregisterReceiver (BroadcastReceiver receiver) { lock (gate) receivers.RemoveAll (x => x.receiver == receiver); }

		static void Deliver (Intent intent, BroadcastReceiver only = null)
		{
			List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> targets;
			lock (gate)
				targets = receivers.Where (x => x.filter.HasAction (intent.Action) && (only == null || x.receiver == only)).ToList ();
			foreach (var t in targets)
				t.receiver.OnReceive (t.context, new Intent (intent));
		}

		// The device's battery: updates the sticky ACTION_BATTERY_CHANGED intent and delivers it on the UI thread.
		public static void SetBattery (int level, int scale, int plugged, int status)
		{
			var intent = BatteryIntent (level, scale, plugged, status);
			lock (gate) battery = intent;
			RunOnUiThread (() => Deliver (intent));
		}

		// ---- the screen ----

		// The top activity's views, then each open dialog's: one view per line, indented.
		public static string DumpScreen ()
		{
			var sb = new StringBuilder ();
			var top = TopActivity;
			if (top == null)
				sb.AppendLine ("(no activity)");
			else
				Dump (sb.Append ("activity: ").Append (top.GetType ().Name).Append (top.Title != null ? " \"" + top.Title + "\"" : ""), top.Content, 0);
			foreach (var d in OpenDialogs)
				Dump (sb.Append ("dialog:").Append (d.Title != null ? " \"" + d.Title + "\"" : ""), d.Content, 0);
			return sb.ToString ().TrimEnd ();
		}

		static void Dump (StringBuilder sb, ViewGroup root, int depth)
		{
			sb.AppendLine ();
			for (int i = 0; i < root.ChildCount; i++) {
				var v = root.GetChildAt (i);
				if (v.Visibility != ViewStates.Visible)
					continue;
				sb.Append (' ', depth * 2 + 2).Append (v.GetType ().Name);
				if (Resources.Instance.NameOf (v.Id) is string name)
					sb.Append (" #").Append (name);
				// a bound library view (or a view type of its own that says what it shows) prints its toString ()
				if (v.Handle != IntPtr.Zero && !ReferenceEquals (JNIEnv.Deref (v.Handle), v) || v.GetType ().GetMethod ("ToString", Type.EmptyTypes).DeclaringType.Assembly != typeof (View).Assembly)
					sb.Append (' ').Append (v.ToString ().Replace ('\n', ' '));
				else
					v.Describe (sb);
				if (!v.Enabled)
					sb.Append (" (disabled)");
				if (v is ViewGroup g)
					Dump (sb, g, depth + 1);
				else
					sb.AppendLine ();
			}
		}

		// For the host's commands: the view with that id name in the top dialog, else in the top activity.
		public static View FindViewByIdName (string idName)
		{
			var ids = Resources.Instance.IdsNamed (idName).ToList ();
			var roots = OpenDialogs.Reverse ().Select (d => d.Content).Append (TopActivity?.Content).Where (r => r != null);
			return roots.SelectMany (r => ids.Select (id => r.FindViewById (id))).FirstOrDefault (v => v != null);
		}
	}
}

namespace Java.Lang
{
	public partial class Object
	{
		// A framework object built through its (IntPtr, JniHandleOwnership) constructor becomes its own Java side.
		internal void EnsureJavaSide ()
		{
			if (handle == IntPtr.Zero)
				SetHandle (JNIEnv.Ref (this), JniHandleOwnership.DoNotTransfer);
		}
	}
}
