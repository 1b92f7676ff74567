/*
 * Binds the Java classes Highlight and Transformer as managed peers that expose nothing beyond the
 * JNI plumbing. Each one resolves its Java class by name through JNIEnv.FindClass, keeps the
 * handle in its own static field, and reports that class and its own managed type as its threshold
 * pair. Instances come only from wrapping a Java reference that already exists, through the
 * protected constructor.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='Highlight']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/Highlight", DoNotGenerateAcw=true)]
	public class Highlight : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The handle is passed by reference, so the first lookup stores it and later
				// lookups return it without searching again.
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/Highlight", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Highlight); }
		}

		/// <summary>
		/// transfer tells the base constructor whether this peer takes over the given JNI reference
		/// or leaves it with the caller.
		/// </summary>
		protected Highlight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='Transformer']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/Transformer", DoNotGenerateAcw=true)]
	public class Transformer : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/Transformer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Transformer); }
		}

		protected Transformer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
