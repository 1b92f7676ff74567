/*
 * Wraps a Java object holding two double fields, x and y, and exposes them as X and Y. The
 * constructor creates the Java instance from two doubles. Each property access goes through JNI to
 * the Java field, so reads show the Java object's current values and writes change it in place.
 * Nothing is cached on the managed side except the field IDs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Github.Mikephil.Charting.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/PointD", DoNotGenerateAcw=true)]
	public class PointD : global::Java.Lang.Object {
		/// <summary>
		/// Field IDs for x and y, each resolved on first access and reused by both the getter and
		/// the setter.
		/// </summary>
		static IntPtr x_jfieldId;
		static IntPtr y_jfieldId;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/PointD", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PointD); }
		}

		protected PointD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_DD;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/constructor[@name='PointD' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register (".ctor", "(DD)V", "")]
		public unsafe PointD (double p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The two arguments go into a stack array of JValue in order, p0 then p1, matching the
			// (DD)V signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass creates its own Java peer class with the same signature; only the
			// exact type uses the cached constructor ID.
			if (GetType () != typeof (PointD)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(DD)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(DD)V", __args);
				return;
			}

			if (id_ctor_DD == IntPtr.Zero)
				id_ctor_DD = JNIEnv.GetMethodID (class_ref, "<init>", "(DD)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_DD, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DD, __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/field[@name='x']"
		[Register ("x")]
		public double X
		{
			get {
				if (x_jfieldId == IntPtr.Zero)
					x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "D");
				return JNIEnv.GetDoubleField (Handle, x_jfieldId);
			}
			set {
				if (x_jfieldId == IntPtr.Zero)
					x_jfieldId = JNIEnv.GetFieldID (class_ref, "x", "D");
				// Writes straight into the Java object: after X = 3, a later X read returns 3
				// unless Java code changes the field meanwhile.
				JNIEnv.SetField (Handle, x_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/field[@name='y']"
		[Register ("y")]
		public double Y
		{
			get {
				if (y_jfieldId == IntPtr.Zero)
					y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "D");
				return JNIEnv.GetDoubleField (Handle, y_jfieldId);
			}
			set {
				if (y_jfieldId == IntPtr.Zero)
					y_jfieldId = JNIEnv.GetFieldID (class_ref, "y", "D");
				JNIEnv.SetField (Handle, y_jfieldId, value);
			}
		}

	}
}
