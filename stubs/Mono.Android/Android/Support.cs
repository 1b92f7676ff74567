// Stand-in for the Android support libraries (Android.Support.V4.App, V7.App, V4.Widget, V4.View, Design.Widget): the framework's own
// fragments, manager and activities under their support names.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Support.V4.App
{
	public partial class Fragment : global::Android.App.Fragment
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public new FragmentManager FragmentManager => (FragmentManager) base.FragmentManager;
	}

	public partial class DialogFragment : global::Android.App.DialogFragment
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>The same object as the activity's FragmentManager.</summary>
	public partial class FragmentManager : global::Android.App.FragmentManager
	{
		internal FragmentManager (global::Android.App.Activity activity) : base (activity) { }
		public new FragmentTransaction BeginTransaction () => (FragmentTransaction) base.BeginTransaction ();
		internal override global::Android.App.FragmentTransaction NewTransaction () => new FragmentTransaction (this);
	}

	public partial class FragmentTransaction : global::Android.App.FragmentTransaction
	{
		internal FragmentTransaction (FragmentManager manager) : base (manager) { }
	}

	public partial class FragmentActivity : global::Android.App.Activity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FragmentManager SupportFragmentManager => (FragmentManager) FragmentManager;
	}
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public partial class AppCompatDialogFragment : Android.Support.V4.App.DialogFragment
	{
		public AppCompatDialogFragment () { }
		protected AppCompatDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Support.V4.Widget
{
	public partial class DrawerLayout : global::Android.Widget.FrameLayout
	{
		/// <summary>
		/// Only a FrameLayout here: no drawer opening, closing or gravity handling, unlike the
		/// support library's DrawerLayout.
		/// </summary>
		public DrawerLayout (Context context) : base (context) { }
		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Android.Support.V4.View
{
	public partial class GravityCompat : Java.Lang.Object
	{
		public const int Start = 8388611, End = 8388613;
	}
}

namespace Android.Support.Design.Widget
{
	public partial class CoordinatorLayout : global::Android.Widget.FrameLayout
	{
		/// <summary>
		/// A plain FrameLayout here, without the behaviours the support library's CoordinatorLayout
		/// applies to its children.
		/// </summary>
		public CoordinatorLayout (Context context) : base (context) { }
		public CoordinatorLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
