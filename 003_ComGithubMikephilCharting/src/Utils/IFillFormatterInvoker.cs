/*
 * Bridges the charting FillFormatter Java interface and IFillFormatter in both directions: .NET
 * calls reach a Java object through JNI, and Java calls to a .NET implementation arrive through a
 * static native callback. The constructor validates the handle against the FillFormatter class
 * looked up at type initialization and pins the object's runtime class as a global reference,
 * which Dispose releases. GetFillLinePosition passes a LineDataSet, a LineData and two floats to
 * Java and returns its float result.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils {
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/FillFormatter", DoNotGenerateAcw=true)]
	internal class IFillFormatterInvoker : global::Java.Lang.Object, global::Com.Github.Mikephil.Charting.Utils.IFillFormatter {
		/// <summary>
		/// Owned global reference, nonzero from construction until Dispose; getFillLinePosition is
		/// resolved against this class.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Github.Mikephil.Charting.Utils.IFillFormatter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Utils.IFillFormatter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor runs, so a handle to a non-FillFormatter object
			// throws InvalidCastException and is never wrapped.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.github.mikephil.charting.utils.FillFormatter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Reset so that disposing twice does not delete the same global reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFillFormatterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local class reference from GetObjectClass is valid only in the current JNI
			// frame; the global copy outlives it, and the local is deleted straight away.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IFillFormatterInvoker); }
		}

		static Delegate cb_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF;
#pragma warning disable 0169
		static Delegate GetGetFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FFHandler ()
		{
			// The callback delegate is built on first request and cached in the static field, so
			// later requests return the same instance.
			if (cb_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF == null)
				cb_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, float>) n_GetFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF);
			return cb_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF;
		}

		static float n_GetFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2, float p3)
		{
			// Maps the raw JNI handles to managed wrappers without taking ownership, then forwards
			// to the managed implementation; the floats pass through unconverted.
			global::Com.Github.Mikephil.Charting.Utils.IFillFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Utils.IFillFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Mikephil.Charting.Data.LineDataSet p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.LineDataSet> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Mikephil.Charting.Data.LineData p1 = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.LineData> (native_p1, JniHandleOwnership.DoNotTransfer);
			float __ret = __this.GetFillLinePosition (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF;
		public float GetFillLinePosition (global::Com.Github.Mikephil.Charting.Data.LineDataSet p0, global::Com.Github.Mikephil.Charting.Data.LineData p1, float p2, float p3)
		{
			// The method ID is looked up once per instance, on the first call, from class_ref
			// using the signature of two objects and two floats returning float.
			if (id_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF == IntPtr.Zero)
				id_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF = JNIEnv.GetMethodID (class_ref, "getFillLinePosition", "(Lcom/github/mikephil/charting/data/LineDataSet;Lcom/github/mikephil/charting/data/LineData;FF)F");
			unsafe {
				// Four stack slots, filled in the order the signature lists them.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				float __ret = JNIEnv.CallFloatMethod  (Handle, id_getFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FF, __args);
				return __ret;
			}
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/github/mikephil/charting/utils/FillFormatter");
	}
}
