/*
 * Lets .NET code call a Java object implementing the charting ColorFormatter interface as
 * IColorFormatter, and lets Java call into a .NET implementation through a static native callback.
 * The constructor checks the handle against the ColorFormatter class found once when the type
 * initializes, then keeps a global reference to the object's runtime class. GetColor resolves the
 * Java method ID from that class on first use and invokes it through JNI, and Dispose releases the
 * class reference.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils {
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/ColorFormatter", DoNotGenerateAcw=true)]
	internal class IColorFormatterInvoker : global::Java.Lang.Object, global::Com.Github.Mikephil.Charting.Utils.IColorFormatter {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, which can be a subclass of
		/// ColorFormatter; it serves method lookup and ThresholdClass until Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Github.Mikephil.Charting.Utils.IColorFormatter GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Utils.IColorFormatter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so an object that is not a
			// ColorFormatter fails with InvalidCastException instead of being wrapped.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.github.mikephil.charting.utils.ColorFormatter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a repeated Dispose skip the release.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IColorFormatterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference lasts only for the current JNI frame, so it is promoted to a
			// global one and the local is freed.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IColorFormatterInvoker); }
		}

		static Delegate cb_getColor_Lcom_github_mikephil_charting_data_Entry_I;
#pragma warning disable 0169
		static Delegate GetGetColor_Lcom_github_mikephil_charting_data_Entry_IHandler ()
		{
			if (cb_getColor_Lcom_github_mikephil_charting_data_Entry_I == null)
				cb_getColor_Lcom_github_mikephil_charting_data_Entry_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_GetColor_Lcom_github_mikephil_charting_data_Entry_I);
			return cb_getColor_Lcom_github_mikephil_charting_data_Entry_I;
		}

		static int n_GetColor_Lcom_github_mikephil_charting_data_Entry_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer leaves the incoming handles owned by the Java caller.
			global::Com.Github.Mikephil.Charting.Utils.IColorFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Utils.IColorFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Mikephil.Charting.Data.Entry p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetColor (p0, p1);
			return __ret;
		}
#pragma warning restore 0169
		IntPtr id_getColor_Lcom_github_mikephil_charting_data_Entry_I;
		public int GetColor (global::Com.Github.Mikephil.Charting.Data.Entry p0, int p1)
		{
			if (id_getColor_Lcom_github_mikephil_charting_data_Entry_I == IntPtr.Zero)
				id_getColor_Lcom_github_mikephil_charting_data_Entry_I = JNIEnv.GetMethodID (class_ref, "getColor", "(Lcom/github/mikephil/charting/data/Entry;I)I");
			unsafe {
				// Arguments go in signature order: the Entry, then the int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				int __ret = JNIEnv.CallIntMethod  (Handle, id_getColor_Lcom_github_mikephil_charting_data_Entry_I, __args);
				return __ret;
			}
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/github/mikephil/charting/utils/ColorFormatter");
	}
}
