// Stand-in for Android.App: Application, Activity, Service, Fragment/DialogFragment with manager and transactions, Dialog/AlertDialog, notifications, manifest attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ActivityAttribute : Attribute { public string Label, Icon, Theme, Name; public bool MainLauncher, NoHistory; public ScreenOrientation ScreenOrientation; public LaunchMode LaunchMode; }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ApplicationAttribute : Attribute { public string Label, Icon, Theme, Name; }

	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class ServiceAttribute : Attribute { public string Label, Name; }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute { public IntentFilterAttribute (string[] actions) { } public string[] Categories; public string DataScheme, DataHost, DataMimeType; }

	public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

	[Flags]
	public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		public Application () { }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public static Android.Content.Context Context { get; internal set; }
		public virtual void OnCreate () { }
	}

	// Driven by ActivityThread; its fragments follow its state.
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextThemeWrapper
	{
		internal int state;   // 0 new or destroyed, 1 created, 2 started, 3 resumed
		bool stopped;
		Android.Support.V4.App.FragmentManager fragments;
		FrameLayout content;
		Window window;
		string title;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent Intent { get; set; }
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; private set; }
		public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
		public string Title { get => title ?? GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label; set => title = value; }
		public Window Window => window ??= new Window ();
		public FragmentManager FragmentManager => fragments ??= new Android.Support.V4.App.FragmentManager (this);
		public LayoutInflater LayoutInflater => (LayoutInflater) GetSystemService (LayoutInflaterService);
		internal FrameLayout Content => content ??= new FrameLayout (this) { Id = Resources.FrameworkIds ["content"] };

		public virtual void SetContentView (int layoutResID) { Content.RemoveAllViews (); LayoutInflater.Inflate (layoutResID, Content, true); }
		public virtual void SetContentView (View view) { Content.RemoveAllViews (); Content.AddView (view); }
		public View FindViewById (int id) => Content.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		public void RunOnUiThread (Action action) => ActivityThread.RunOnUiThread (action);
		public virtual void Finish () => ActivityThread.Finish (this);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		public virtual void OnBackPressed () { if (!FragmentManager.PopBackStackImmediate ()) Finish (); }
		internal void NewIntent (Intent intent) => OnNewIntent (intent);

		// Runs the callbacks up or down to the state; the fragments follow.
		internal void MoveTo (int to)
		{
			var fm = FragmentManager;
			while (state < to && !IsDestroyed)
				switch (state) {
				// OnCreate and the later fragment callbacks always get a null Bundle, because this
				// stub never saves or restores instance state. Android passes the saved Bundle
				// when an activity is recreated.
				case 0: fm.Dispatch (1); OnCreate (null); state = 1; fm.Dispatch (2); break;
				case 1: if (stopped) OnRestart (); OnStart (); state = 2; fm.Dispatch (3); break;
				default: OnResume (); state = 3; fm.Dispatch (4); break;
				}
			while (state > to)
				switch (state) {
				case 3: fm.Dispatch (3); OnPause (); state = 2; break;
				case 2: fm.Dispatch (2); OnStop (); state = 1; stopped = true; break;
				default: fm.Dispatch (0); OnDestroy (); state = 0; IsDestroyed = true; break;
				}
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract partial class Service : ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnCreate () { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		public virtual IBinder OnBind (Intent intent) => null;
		public virtual bool OnUnbind (Intent intent) => false;
		public virtual void OnDestroy () { }
	}

	// Each lifecycle callback's base also runs on the fragment's separate Java side (a bound library fragment), if any.
	[Register ("android/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		internal int state;   // 0 detached, 1 created, 2 view and activity created, 3 started, 4 resumed
		internal FragmentManager manager;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Activity Activity => manager?.activity;
		public Android.Content.Context Context => Activity;
		public FragmentManager FragmentManager => manager;
		public Resources Resources => Resources.Instance;
		public View View { get; internal set; }
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public int Id { get; internal set; }
		public bool RetainInstance { get; set; }
		public bool IsAdded => manager != null && manager.added.Contains (this);

		public virtual void OnAttach (Android.Content.Context context) => JNIEnv.CallJavaSide (this, "onAttach", context);
		public virtual void OnCreate (Bundle savedInstanceState) => JNIEnv.CallJavaSide (this, "onCreate", savedInstanceState);
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) => JNIEnv.CallJavaSide (this, "onViewCreated", view, savedInstanceState);
		public virtual void OnActivityCreated (Bundle savedInstanceState) => JNIEnv.CallJavaSide (this, "onActivityCreated", savedInstanceState);
		public virtual void OnStart () => JNIEnv.CallJavaSide (this, "onStart");
		public virtual void OnResume () => JNIEnv.CallJavaSide (this, "onResume");
		public virtual void OnPause () => JNIEnv.CallJavaSide (this, "onPause");
		public virtual void OnStop () => JNIEnv.CallJavaSide (this, "onStop");
		public virtual void OnDestroyView () => JNIEnv.CallJavaSide (this, "onDestroyView");
		public virtual void OnDestroy () => JNIEnv.CallJavaSide (this, "onDestroy");
		public virtual void OnDetach () => JNIEnv.CallJavaSide (this, "onDetach");

		// The view goes into the container view of the id the fragment was added with.
		internal virtual void PerformCreateView ()
		{
			ViewGroup container = null;
			if (Id != 0 && (container = Activity.FindViewById (Id) as ViewGroup) == null)
				throw new InvalidOperationException ("No view found for id 0x" + Id.ToString ("x") + " (" + Resources.Instance.NameOf (Id) + ") for fragment " + GetType ().Name);
			if ((View = OnCreateView (Activity.LayoutInflater, container, null)) != null) {
				container?.AddView (View);
				OnViewCreated (View, null);
			}
			OnActivityCreated (null);
		}
	}

	// Its dialog (from OnCreateDialog, holding the OnCreateView view) is shown while the fragment is started.
	[Register ("android/app/DialogFragment", DoNotGenerateAcw = true)]
	public partial class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		bool dismissed, viewDestroyed;

		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Dialog Dialog { get; private set; }
		public bool Cancelable { get; set; } = true;
		public bool ShowsDialog { get; set; } = true;

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity);
		public virtual void Show (FragmentManager manager, string tag) { dismissed = false; manager.BeginTransaction ().Add (this, tag).Commit (); }
		public virtual void Dismiss () => DismissInternal ();
		public virtual void DismissAllowingStateLoss () => DismissInternal ();
		public virtual void OnCancel (IDialogInterface dialog) => JNIEnv.CallJavaSide (this, "onCancel", dialog);

		public virtual void OnDismiss (IDialogInterface dialog)
		{
			JNIEnv.CallJavaSide (this, "onDismiss", dialog);
			if (!viewDestroyed)
				DismissInternal ();
		}

		void DismissInternal ()
		{
			if (dismissed)
				return;
			dismissed = true;
			Dialog?.Dismiss ();
			manager?.BeginTransaction ().Remove (this).Commit ();
		}

		internal override void PerformCreateView ()
		{
			if (!ShowsDialog) {
				base.PerformCreateView ();
				return;
			}
			viewDestroyed = false;
			Dialog = OnCreateDialog (null);
			Dialog.listener = this;
			Dialog.Cancelable = Cancelable;
			if ((View = OnCreateView (Activity.LayoutInflater, null, null)) != null) {
				Dialog.SetContentView (View);
				OnViewCreated (View, null);
			}
			OnActivityCreated (null);
		}

		public override void OnStart () { base.OnStart (); Dialog?.Show (); }
		public override void OnStop () { base.OnStop (); Dialog?.Hide (); }

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			viewDestroyed = true;
			Dialog?.Dismiss ();
			Dialog = null;
		}
	}

	// Commit runs at once; one made inside another's callbacks runs right after it.
	[Register ("android/app/FragmentManager", DoNotGenerateAcw = true)]
	public partial class FragmentManager : Java.Lang.Object
	{
		internal sealed class Op { public int Cmd, Container; public Fragment Fragment; public string Tag; public List<Fragment> Removed = new List<Fragment> (); }   // Cmd: 0 add, 1 replace, 2 remove

		internal readonly Activity activity;
		internal readonly List<Fragment> added = new List<Fragment> ();
		readonly List<List<Op>> backStack = new List<List<Op>> ();
		readonly Queue<Action> pending = new Queue<Action> ();
		int state;
		bool busy;

		internal FragmentManager (Activity activity) { this.activity = activity; }

		public IList<Fragment> Fragments => added.ToList ();
		public int BackStackEntryCount => backStack.Count;
		public FragmentTransaction BeginTransaction () => NewTransaction ();
		internal virtual FragmentTransaction NewTransaction () => new FragmentTransaction (this);
		public Fragment FindFragmentById (int id) => added.LastOrDefault (f => f.Id == id);
		public Fragment FindFragmentByTag (string tag) => added.LastOrDefault (f => f.Tag == tag);
		/// <summary>
		/// Always false, since commits here run at once. Android's version runs any queued commits
		/// and returns true when it ran some.
		/// </summary>
		public bool ExecutePendingTransactions () => false;

		public bool PopBackStackImmediate ()
		{
			if (backStack.Count == 0)
				return false;
			var ops = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			Exec (() => {
				foreach (var op in Enumerable.Reverse (ops)) {
					if (op.Cmd == 2) {
						Add (op.Fragment, op.Fragment.Id, null);
						continue;
					}
					Remove (op.Fragment, 0);
					op.Removed.ForEach (f => Add (f, f.Id, null));
				}
			});
			return true;
		}

		void Exec (Action action)
		{
			pending.Enqueue (action);
			if (busy)
				return;
			busy = true;
			try {
				while (pending.Count > 0)
					pending.Dequeue () ();
			} finally {
				busy = false;
			}
		}

		// A fragment removed into the back stack keeps its instance (state 1).
		internal void Run (List<Op> ops, bool addToBackStack) => Exec (() => {
			foreach (var op in ops) {
				if (op.Cmd == 1)
					op.Removed = added.Where (f => f.Id == op.Container && f != op.Fragment).ToList ();
				foreach (var f in op.Cmd == 2 ? new List<Fragment> { op.Fragment } : op.Removed)
					Remove (f, addToBackStack ? 1 : 0);
				if (op.Cmd != 2)
					Add (op.Fragment, op.Container, op.Tag);
			}
			if (addToBackStack)
				backStack.Add (ops);
		});

		void Add (Fragment f, int container, string tag)
		{
			if (added.Contains (f))
				return;
			f.Id = container;
			f.Tag = tag ?? f.Tag;
			added.Add (f);
			Move (f, state);
		}

		void Remove (Fragment f, int to) { added.Remove (f); Move (f, to); }

		internal void Dispatch (int to) => Exec (() => {
			state = to;
			added.ToList ().ForEach (f => Move (f, to));
		});

		void Move (Fragment f, int to)
		{
			for (; f.state < to; f.state++)
				switch (f.state) {
				case 0: f.manager = this; f.OnAttach (activity); f.OnCreate (null); break;
				case 1: f.PerformCreateView (); break;
				case 2: f.OnStart (); break;
				default: f.OnResume (); break;
				}
			for (; f.state > to; f.state--)
				switch (f.state) {
				case 4: f.OnPause (); break;
				case 3: f.OnStop (); break;
				case 2: f.OnDestroyView (); (f.View?.Parent as ViewGroup)?.RemoveView (f.View); f.View = null; break;
				default: f.OnDestroy (); f.OnDetach (); f.manager = null; break;
				}
		}
	}

	public partial class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<FragmentManager.Op> ops = new List<FragmentManager.Op> ();
		bool backStack, committed;

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		FragmentTransaction Op (int cmd, int container, Fragment fragment, string tag)
		{
			ops.Add (new FragmentManager.Op { Cmd = cmd, Container = container, Fragment = fragment, Tag = tag });
			return this;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag = null) => Op (0, containerViewId, fragment, tag);
		public FragmentTransaction Add (Fragment fragment, string tag) => Op (0, 0, fragment, tag);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag = null) => Op (1, containerViewId, fragment, tag);
		public FragmentTransaction Remove (Fragment fragment) => Op (2, 0, fragment, null);
		/// <summary>
		/// The name is dropped, unlike Android, which records it on the back stack entry so that
		/// entry can be popped by name.
		/// </summary>
		public FragmentTransaction AddToBackStack (string name) { backStack = true; return this; }
		public int CommitAllowingStateLoss () => Commit ();

		public int Commit ()
		{
			if (committed)
				throw new InvalidOperationException ("commit already called");
			committed = true;
			// Android queues a commit for the main thread. Here, by the time this returns, the
			// operations have already run or are queued behind the transaction that is running.
			manager.Run (ops, backStack);
			return backStack ? manager.BackStackEntryCount - 1 : -1;
		}
	}

	// Listed by the host (screen dump, Back) while shown.
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		internal DialogFragment listener;
		bool showing, hidden;

		public Dialog (Android.Content.Context context) : this (context, 0) { }
		/// <summary>
		/// themeResId is ignored here, while Android applies the theme to the dialog.
		/// </summary>
		public Dialog (Android.Content.Context context, int themeResId) { Context = context; Content = new FrameLayout (context); }

		public Android.Content.Context Context { get; }
		internal FrameLayout Content { get; }
		internal string Title { get; private set; }
		internal bool Cancelable { get; set; } = true;
		public bool IsShowing => showing && !hidden;
		public Window Window { get; } = new Window ();
		public event EventHandler DismissEvent;

		public void SetTitle (string title) => Title = title;
		public void SetCancelable (bool flag) => Cancelable = flag;
		public void SetContentView (View view) { Content.RemoveAllViews (); Content.AddView (view); }
		public void SetContentView (int layoutResID) { Content.RemoveAllViews (); LayoutInflater.From (Context).Inflate (layoutResID, Content, true); }
		public View FindViewById (int id) => Content.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		public virtual void Show () { showing = true; hidden = false; ActivityThread.Opened (this, true); }
		public virtual void Hide () { hidden = showing; ActivityThread.Opened (this, false); }

		public virtual void Dismiss ()
		{
			if (!showing)
				return;
			showing = hidden = false;
			ActivityThread.Opened (this, false);
			listener?.OnDismiss (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			listener?.OnCancel (this);
			Dismiss ();
		}
	}

	// Content: title, message and buttons android:id/button1 (positive), button2 (negative).
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Android.Content.Context context) : base (context) { }

		public partial class Builder : Java.Lang.Object
		{
			readonly Android.Content.Context context;
			readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs> [2];
			readonly string[] buttons = new string [2];
			string title, message;

			public Builder (Android.Content.Context context) { this.context = context; }
			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetMessage (string message) { this.message = message; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons [0] = text; handlers [0] = handler; return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons [1] = text; handlers [1] = handler; return this; }

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (context);
				// Android inflates its own alert layout. This builds a plain LinearLayout with
				// only the title, the message and two buttons, and the Builder has no neutral
				// button or item list.
				var root = new LinearLayout (context);
				foreach (var (id, text) in new[] { ("title", title), ("message", message) })
					if (text != null)
						root.AddView (new TextView (context) { Id = Resources.FrameworkIds [id], Text = text });
				for (int i = 0; i < 2; i++) {
					if (buttons [i] == null)
						continue;
					var (which, handler) = (-1 - i, handlers [i]);
					var button = new Button (context) { Id = Resources.FrameworkIds ["button" + (i + 1)], Text = buttons [i] };
					button.Click += (s, e) => { handler?.Invoke (dialog, new DialogClickEventArgs (which)); dialog.Dismiss (); };
					root.AddView (button);
				}
				dialog.SetContentView (root);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}

	public partial class Notification : Java.Lang.Object
	{
		internal string Title, Text;

		public partial class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification ();
			public Builder (Android.Content.Context context) { }
			public Builder SetContentTitle (string title) { n.Title = title; return this; }
			public Builder SetContentText (string text) { n.Text = text; return this; }
			/// <summary>
			/// The icon and auto-cancel settings are not kept, and Build copies only the title and
			/// text.
			/// </summary>
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetAutoCancel (bool autoCancel) => this;
			public Notification Build () => new Notification { Title = n.Title, Text = n.Text };
		}
	}

	public partial class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager ();
		NotificationManager () { }
		/// <summary>
		/// Notify prints a line instead of posting and ignores id, so a later Notify with the same
		/// id replaces nothing.
		/// </summary>
		public void Notify (int id, Notification notification) => ActivityThread.Print ("notification: " + notification.Title + ": " + notification.Text);
		/// <summary>
		/// Does nothing here, whereas Android removes the posted notification with that id.
		/// </summary>
		public void Cancel (int id) { }
	}
}
