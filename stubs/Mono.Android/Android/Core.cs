// Stand-in for Android's core framework types (Context, View, ViewGroup, attribute sets, interpolators);
// framework objects are their own Java side in the JNI bridge.
using System;
using System.Linq;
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
		public View (Android.Content.Context context, Android.Util.IAttributeSet attrs) { Context = context; ReadAttributes (attrs); }
		/// <summary>A bound library view: its Java side is made by the binding's constructor.</summary>
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Content.Context Context { get; protected internal set; }
		/// <summary>
		/// This does nothing in the stub, while on Android it schedules a redraw of the view.
		/// </summary>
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
			if (double.IsNaN (value) || double.IsInfinity (value))
				return double.IsNaN (value) ? "NaN" : (value < 0 ? "-" : "") + "\u221e";
			// A null pattern falls back to #,##0.### here, while java.text.DecimalFormat throws on
			// a null pattern.
			var p = pattern ?? "#,##0.###";
			int dot = p.IndexOf ('.'), comma = p.LastIndexOf (',');
			string ip = dot < 0 ? p : p.Substring (0, dot), fp = dot < 0 ? "" : p.Substring (dot + 1);
			// Only '#', '0', ',' and '.' take effect here, and the prefix, suffix, percent and
			// exponent parts that Java honours are not applied.
			int minInt = ip.Count (c => c == '0'), minFrac = fp.Count (c => c == '0'), maxFrac = fp.Length;
			var digits = Scaled (Math.Abs (value), maxFrac).ToString ().PadLeft (maxFrac + 1, '0');
			var frac = digits.Substring (digits.Length - maxFrac);
			while (frac.Length > minFrac && frac [frac.Length - 1] == '0')
				frac = frac.Substring (0, frac.Length - 1);
			var whole = digits.Substring (0, digits.Length - maxFrac).TrimStart ('0').PadLeft (minInt, '0');
			if (whole.Length == 0 && frac.Length == 0)
				whole = "0";
			int group = comma < 0 ? 0 : ip.Length - comma - 1;
			for (int i = whole.Length - group; group > 0 && i > 0; i -= group)
				whole = whole.Insert (i, ",");
			return (value < 0 || 1 / value < 0 ? "-" : "") + whole + (frac.Length > 0 ? "." + frac : "");
		}

		/// <summary>|value| * 10^digits rounded half-even from the exact binary value, as Java does.</summary>
		static System.Numerics.BigInteger Scaled (double value, int digits)
		{
			long bits = BitConverter.DoubleToInt64Bits (value), mantissa = bits & 0xFFFFFFFFFFFFFL;
			int exp = (int) ((bits >> 52) & 0x7FF);
			if (exp == 0) exp = 1; else mantissa |= 1L << 52;
			exp -= 1075;
			var n = mantissa * System.Numerics.BigInteger.Pow (10, digits);
			if (exp >= 0)
				return n << exp;
			var d = System.Numerics.BigInteger.One << -exp;
			var q = System.Numerics.BigInteger.DivRem (n, d, out var r);
			int c = (r * 2).CompareTo (d);
			return c > 0 || c == 0 && !q.IsEven ? q + 1 : q;
		}

		public override string ToString () => "java.text.DecimalFormat[" + pattern + "]";
	}
}
