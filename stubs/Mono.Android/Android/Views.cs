// Stand-in for Android.Views: the view tree, LayoutInflater (builds views from the app's .axml layouts), Window, MotionEvent, ContextThemeWrapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public partial interface IViewParent : IJavaObject { }

	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public partial class View
	{
		public const int NoId = -1;
		Color? background;

		public int Id { get; set; } = NoId;
		public IViewParent Parent { get; internal set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Clickable { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public virtual string ContentDescription { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public View RootView => Parent is View p ? p.RootView : this;
		public event EventHandler Click;

		// The host's tap; a disabled view takes none.
		public virtual bool PerformClick ()
		{
			// Android's PerformClick does not check Enabled; here a disabled view returns false
			// and raises no Click, and no click sound or accessibility event is sent.
			if (!Enabled || Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		public View FindViewById (int id) => FindViewTraversal (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;
		/// <summary>
		/// Always false here; Android's default handles presses and clicks and returns true for a
		/// clickable view.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e) => false;
		public virtual void SetBackgroundColor (Color color) => background = color;

		// The android: attributes every view reads when built from a layout.
		void ReadAttributes (IAttributeSet attrs)
		{
			if (attrs == null)
				return;
			if (Attr (attrs, "id") is string id)
				Id = Resources.Instance.IdOf (id);
			Visibility = Attr (attrs, "visibility") == "gone" ? ViewStates.Gone : Attr (attrs, "visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			Enabled = Attr (attrs, "enabled") != "false";
			ContentDescription = Str (attrs, "contentDescription");
		}

		internal static string Attr (IAttributeSet attrs, string name) => attrs?.GetAttributeValue ("http://schemas.android.com/apk/res/android", name);
		internal static string Str (IAttributeSet attrs, string name) => Resources.Instance.Resolve (Attr (attrs, name));

		// What the screen dump shows after the type and id.
		internal virtual void Describe (StringBuilder sb) => sb.Append (background != null ? " bg=" + background : "");
	}

	public abstract partial class ViewGroup : IViewParent
	{
		readonly List<View> children = new List<View> ();

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public virtual void AddView (View child) => AddView (child, -1);

		public virtual void AddView (View child, int index)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			// An index past the end appends here, where Android throws IndexOutOfBoundsException.
			children.Insert (index < 0 || index > children.Count ? children.Count : index, child);
			child.Parent = this;
		}

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			children.ForEach (c => c.Parent = null);
			children.Clear ();
		}

		internal override View FindViewTraversal (int id) => id == Id ? this : children.Select (c => c.FindViewTraversal (id)).FirstOrDefault (v => v != null);

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		LayoutInflater inflater;

		public ContextThemeWrapper () { }
		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// As on a device: the base context's inflater cloned into this context (a factory set on it carries over).
		public override Java.Lang.Object GetSystemService (string name) => name != LayoutInflaterService ? base.GetSystemService (name)
			: inflater ??= BaseContext != null ? LayoutInflater.From (BaseContext).CloneInContext (this) : new LayoutInflater (this);
	}

	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		public partial interface IFactory { View OnCreateView (string name, Context context, IAttributeSet attrs); }

		public LayoutInflater (Context context) { Context = context; }
		protected LayoutInflater (LayoutInflater original, Context newContext) { Context = newContext; Factory = original.Factory; }

		public Context Context { get; }
		public IFactory Factory { get; set; }
		public static LayoutInflater From (Context context) => (LayoutInflater) context.GetSystemService (Context.LayoutInflaterService);
		public virtual LayoutInflater CloneInContext (Context newContext) => new LayoutInflater (this, newContext);
		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var xml = Resources.Instance.Layout (resource);
			if (xml.Name.LocalName == "merge") {
				Children (xml, root ?? throw new InvalidOperationException ("<merge /> needs a root to attach to"));
				return root;
			}
			var view = CreateViewFromTag (xml);
			// Unlike Android, root never supplies LayoutParameters for a view returned without
			// attaching.
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		void Children (XElement parent, ViewGroup group)
		{
			foreach (var e in parent.Elements ())
				if (e.Name.LocalName == "include")
					Inflate (Resources.Instance.IdOf ((string) e.Attribute ("layout")), group, true);
				else
					group.AddView (CreateViewFromTag (e));
		}

		// The factory first, else the inflater's own creation; a bound library view gets its id and context here.
		View CreateViewFromTag (XElement e)
		{
			var name = e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName;
			var attrs = new XmlAttributes (e);
			View view;
			try {
				view = Factory?.OnCreateView (name, Context, attrs) ?? CreateView (name, name.Contains ('.') ? null : "android.widget.", attrs);
			} catch (Exception ex) {
				throw new InvalidOperationException ("Binary XML file line #" + ((IXmlLineInfo) e).LineNumber + ": Error inflating class " + name + ": " + ex.Message, ex);
			}
			if (view.Id == View.NoId && View.Attr (attrs, "id") is string id)
				view.Id = Resources.Instance.IdOf (id);
			view.Context ??= Context;
			if (view is ViewGroup g)
				Children (e, g);
			return view;
		}

		// A widget short name (Android.Widget / Android.Views), else a type of that full C# name (or short name) in any loaded
		// assembly, built with its (Context, IAttributeSet) constructor.
		public View CreateView (string name, string prefix, IAttributeSet attrs)
		{
			Type type;
			lock (types) {
				if (!types.TryGetValue (name, out type)) {
					var own = typeof (View).Assembly;
					type = name.Contains ('.') ? null : own.GetType ("Android.Widget." + name) ?? own.GetType ("Android.Views." + name);
					type ??= ActivityThread.LoadedAssemblies ().SelectMany (ActivityThread.Types).FirstOrDefault (t => typeof (View).IsAssignableFrom (t) && !t.IsAbstract
						&& (string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase) || !name.Contains ('.') && t.Name == name));
					if (type != null)
						types [name] = type;
				}
			}
			try {
				return (View) Activator.CreateInstance (type ?? throw new InvalidOperationException ("no view type " + prefix + name), Context, attrs);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		// A layout element's attributes, namespace URIs kept.
		sealed class XmlAttributes : Java.Lang.Object, IAttributeSet
		{
			readonly List<XAttribute> list;
			public XmlAttributes (XElement e) { list = e.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToList (); }
			public int AttributeCount => list.Count;
			public string GetAttributeName (int index) => list [index].Name.LocalName;
			public string GetAttributeValue (int index) => list [index].Value;
			public string GetAttributeValue (string namespaceUri, string name) => list.FirstOrDefault (a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
		}
	}

	public partial class Window : Java.Lang.Object
	{
		internal int Width = -2, Height = -2;
		public void SetLayout (int width, int height) { Width = width; Height = height; }
	}

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	public sealed partial class MotionEvent : Java.Lang.Object
	{
		float x, y;
		public MotionEventActions Action { get; private set; }
		public float GetX () => x;
		public float GetY () => y;
		/// <summary>
		/// Down time, event time and meta state are dropped here.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent { Action = action, x = x, y = y };
	}
}
