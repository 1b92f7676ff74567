/*
 * Wraps a Java formatter object so managed code can call its getFormattedValue(float) method and
 * read or replace its protected DecimalFormat field through JNI. The constructor creates the Java
 * peer, and GetFormattedValue calls into it. When a managed subclass overrides GetFormattedValue,
 * Java calls arrive through the registered handler and are forwarded to the override. Class,
 * method and field IDs are looked up on first use and cached in static fields that all instances
 * share.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Github.Mikephil.Charting.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PercentFormatter']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/PercentFormatter", DoNotGenerateAcw=true)]
	public class PercentFormatter : global::Java.Lang.Object, global::Com.Github.Mikephil.Charting.Utils.IValueFormatter {
		/// <summary>
		/// Field ID for the Java mFormat field, zero until MFormat first resolves it; the getter
		/// and setter share it.
		/// </summary>
		static IntPtr mFormat_jfieldId;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Finds the Java class on first access and keeps the handle in java_class_handle,
				// so later accesses reuse it.
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/PercentFormatter", ref java_class_handle);
			}
		}

		/// <summary>
		/// GetFormattedValue compares the runtime type against ThresholdType, and for subclasses
		/// calls the Java method on ThresholdClass nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PercentFormatter); }
		}

		protected PercentFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getFormattedValue_F;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetFormattedValue; builds the native callback
		/// delegate once, then returns the cached one.
		/// </summary>
		static Delegate GetGetFormattedValue_FHandler ()
		{
            if (cb_getFormattedValue_F == null)
                cb_getFormattedValue_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_GetFormattedValue_F);
			return cb_getFormattedValue_F;
		}

		static IntPtr n_GetFormattedValue_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// DoNotTransfer because the native this reference belongs to the JNI call, not to the
			// wrapper.
			global::Com.Github.Mikephil.Charting.Utils.PercentFormatter __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Utils.PercentFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so a managed override runs, then returns the result to Java
			// as a new Java string.
			return JNIEnv.NewString (__this.GetFormattedValue (p0));
		}
#pragma warning restore 0169

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PercentFormatter']/constructor[@name='PercentFormatter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PercentFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java peer class, found from
			// GetType(), instead of this class.
			if (GetType () != typeof (PercentFormatter)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_getFormattedValue_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PercentFormatter']/method[@name='getFormattedValue' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getFormattedValue", "(F)Ljava/lang/String;", "GetGetFormattedValue_FHandler")]
		public virtual unsafe string GetFormattedValue (float p0)
		{
			if (id_getFormattedValue_F == IntPtr.Zero)
				id_getFormattedValue_F = JNIEnv.GetMethodID (class_ref, "getFormattedValue", "(F)Ljava/lang/String;");
			// For the exact type this is a virtual Java call. A subclass gets a nonvirtual call to
			// this class's Java implementation, so a managed override that calls the base method
			// does not loop back into itself through n_GetFormattedValue_F.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFormattedValue_F, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFormattedValue", "(F)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PercentFormatter']/field[@name='mFormat']"
		[Register ("mFormat")]
		protected global::Java.Text.DecimalFormat MFormat {
			get {
				if (mFormat_jfieldId == IntPtr.Zero)
					mFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mFormat", "Ljava/text/DecimalFormat;");
				return global::Java.Lang.Object.GetObject<global::Java.Text.DecimalFormat> (JNIEnv.GetObjectField (Handle, mFormat_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mFormat_jfieldId == IntPtr.Zero)
					mFormat_jfieldId = JNIEnv.GetFieldID (class_ref, "mFormat", "Ljava/text/DecimalFormat;");
				// The local reference is deleted in finally, so it is released even when SetField
				// throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mFormat_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
