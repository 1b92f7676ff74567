// Stand-in for Android's core framework types (Context, View, ViewGroup, attribute sets, interpolators);
// framework objects are their own Java side in the JNI bridge.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public partial interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string name);
	}
}

namespace Android.Animation
{
	[Register ("android/animation/TimeInterpolator", "", "Android.Animation.ITimeInterpolatorInvoker")]
	public interface ITimeInterpolator : IJavaObject
	{
		float GetInterpolation (float input);
	}
}

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		public View (Android.Content.Context context) : this (context, null) { }
		public View (Android.Content.Context context, Android.Util.IAttributeSet attrs) { Context = context; }
		/// <summary>A bound library view: its Java side is made by the binding's constructor.</summary>
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Content.Context Context { get; protected internal set; }
		public virtual void Invalidate () { }
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		protected ViewGroup (Android.Content.Context context) : base (context) { }
		protected ViewGroup (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Text
{
	[Register ("java/text/DecimalFormat", DoNotGenerateAcw = true)]
	public partial class DecimalFormat : Java.Lang.Object
	{
		readonly string pattern;
		public DecimalFormat (string pattern) { this.pattern = pattern; }
		protected DecimalFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Formats like java.text.DecimalFormat for the '#', '0', ',' and '.' patterns (half-even rounding).</summary>
		public string Format (double value)
		{
			var p = pattern ?? "#,##0.###";
			return value.ToString (p, System.Globalization.CultureInfo.InvariantCulture);
		}

		public override string ToString () => "java.text.DecimalFormat[" + pattern + "]";
	}
}
