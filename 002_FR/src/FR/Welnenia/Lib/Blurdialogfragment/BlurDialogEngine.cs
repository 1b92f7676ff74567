/*
 * Managed proxy for a Java class whose instance lives on the Java side and is reached through
 * Handle. Each public method looks up its JNI method id on first use, caches it, then calls the
 * Java method. The call is virtual, or non-virtual on this class when the object is a managed
 * subclass. For each virtual method, a static n_ callback and a Get…Handler factory let Java call
 * into a managed override. All calls go through Handle, which the Activity constructor sets.
 */
using System;
using Android.Runtime;

namespace FR.Welnenia.Lib.Blurdialogfragment
{
	// Metadata.xml XPath class reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']"
	[global::Android.Runtime.Register ("fr/welnenia/lib/blurdialogfragment/BlurDialogEngine", DoNotGenerateAcw=true)]
	public partial class BlurDialogEngine : global::Java.Lang.Object {

		/// <summary>
		/// JNIEnv.FindClass fills this on the first read of class_ref and reuses it afterwards; new
		/// hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fr/welnenia/lib/blurdialogfragment/BlurDialogEngine", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the non-virtual branch of every method, so a managed subclass reaches this Java
		/// class's own implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every method compares this with GetType(); when they are equal, the object is exactly
		/// this binding type and a normal virtual JNI call is made.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BlurDialogEngine); }
		}

		/// <summary>
		/// Lets the runtime wrap a Java instance that already exists; transfer says who owns the
		/// reference.
		/// </summary>
		protected BlurDialogEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached id of the one-argument constructor, looked up only on the plain-type path.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/constructor[@name='BlurDialogEngine' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe BlurDialogEngine (global::Android.App.Activity holdingActivity)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this wrapper is being
			// attached to it, so no second object is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack and is valid only for the calls inside
				// this constructor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (holdingActivity);
				// A managed subclass is created from its own Java type so Java can reach its
				// overrides; the plain type skips ahead to the cached constructor id.
				if (GetType () != typeof (BlurDialogEngine)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;)V", __args);
					return;
				}

				if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;)V");
				// TransferLocalRef gives SetHandle ownership of the local reference that
				// StartCreateInstance returned.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_, __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates the object; FinishCreateInstance then runs
				// the Java constructor with the Activity, after the handle is already registered.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_, __args);
			} finally {
			}
		}

		/// <summary>
		/// GetDebug_ZHandler creates the delegate once and stores it here; the static field keeps
		/// it reachable while Java holds its native pointer.
		/// </summary>
		static Delegate cb_debug_Z;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Debug names this method; it supplies the entry point Java uses
		/// when a managed subclass overrides Debug.
		/// </summary>
		static Delegate GetDebug_ZHandler ()
		{
			if (cb_debug_Z == null)
				cb_debug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Debug_Z);
			return cb_debug_Z;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without taking
		/// ownership of the reference, then calls Debug, which reaches any override.
		/// </summary>
		static void n_Debug_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Debug (enable);
		}
#pragma warning restore 0169

		static IntPtr id_debug_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='debug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("debug", "(Z)V", "GetDebug_ZHandler")]
		public virtual unsafe void Debug (bool enable)
		{
			// The id is looked up once on class_ref and stored; two threads racing here would only
			// repeat the same lookup.
			if (id_debug_Z == IntPtr.Zero)
				id_debug_Z = JNIEnv.GetMethodID (class_ref, "debug", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enable);

				// For a managed subclass, a virtual call could come back into its own override.
				// The call is therefore made non-virtually on ThresholdClass, whose method id is
				// looked up on every such call instead of cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_debug_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "debug", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same caching as cb_debug_Z, for the parameterless onDismiss.
		/// </summary>
		static Delegate cb_onDismiss;
#pragma warning disable 0169
		static Delegate GetOnDismissHandler ()
		{
			if (cb_onDismiss == null)
				cb_onDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDismiss);
			return cb_onDismiss;
		}

		static void n_OnDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss ();
		}
#pragma warning restore 0169

		static IntPtr id_onDismiss;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='onDismiss' and count(parameter)=0]"
		[Register ("onDismiss", "()V", "GetOnDismissHandler")]
		public virtual unsafe void OnDismiss ()
		{
			if (id_onDismiss == IntPtr.Zero)
				id_onDismiss = JNIEnv.GetMethodID (class_ref, "onDismiss", "()V");
			try {

				// There are no arguments, so no JValue array is passed; "()V" means no parameters
				// and a void result.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onDismiss);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDismiss", "()V"));
			} finally {
			}
		}

		static Delegate cb_onResume_Z;
#pragma warning disable 0169
		static Delegate GetOnResume_ZHandler ()
		{
			if (cb_onResume_Z == null)
				cb_onResume_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnResume_Z);
			return cb_onResume_Z;
		}

		/// <summary>
		/// retainedInstance arrives from Java already converted to a bool.
		/// </summary>
		static void n_OnResume_Z (IntPtr jnienv, IntPtr native__this, bool retainedInstance)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume (retainedInstance);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(Z)V" describes one boolean parameter and no result.
		/// </summary>
		static IntPtr id_onResume_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onResume", "(Z)V", "GetOnResume_ZHandler")]
		public virtual unsafe void OnResume (bool retainedInstance)
		{
			if (id_onResume_Z == IntPtr.Zero)
				id_onResume_Z = JNIEnv.GetMethodID (class_ref, "onResume", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (retainedInstance);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onResume_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResume", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setBlurActionBar_Z;
#pragma warning disable 0169
		static Delegate GetSetBlurActionBar_ZHandler ()
		{
			if (cb_setBlurActionBar_Z == null)
				cb_setBlurActionBar_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBlurActionBar_Z);
			return cb_setBlurActionBar_Z;
		}

		static void n_SetBlurActionBar_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBlurActionBar (enable);
		}
#pragma warning restore 0169

		static IntPtr id_setBlurActionBar_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='setBlurActionBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setBlurActionBar", "(Z)V", "GetSetBlurActionBar_ZHandler")]
		public virtual unsafe void SetBlurActionBar (bool enable)
		{
			// Each method has its own id field, so ids never mix between methods.
			if (id_setBlurActionBar_Z == IntPtr.Zero)
				id_setBlurActionBar_Z = JNIEnv.GetMethodID (class_ref, "setBlurActionBar", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enable);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBlurActionBar_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBlurActionBar", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setBlurRadius_I;
#pragma warning disable 0169
		static Delegate GetSetBlurRadius_IHandler ()
		{
			if (cb_setBlurRadius_I == null)
				cb_setBlurRadius_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBlurRadius_I);
			return cb_setBlurRadius_I;
		}

		static void n_SetBlurRadius_I (IntPtr jnienv, IntPtr native__this, int radius)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBlurRadius (radius);
		}
#pragma warning restore 0169

		static IntPtr id_setBlurRadius_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='setBlurRadius' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBlurRadius", "(I)V", "GetSetBlurRadius_IHandler")]
		public virtual unsafe void SetBlurRadius (int radius)
		{
			// "(I)V" describes one int parameter.
			if (id_setBlurRadius_I == IntPtr.Zero)
				id_setBlurRadius_I = JNIEnv.GetMethodID (class_ref, "setBlurRadius", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// radius is sent as a 32-bit Java int; no range check is made on this side.
				__args [0] = new JValue (radius);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBlurRadius_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBlurRadius", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setDownScaleFactor_F;
#pragma warning disable 0169
		static Delegate GetSetDownScaleFactor_FHandler ()
		{
			if (cb_setDownScaleFactor_F == null)
				cb_setDownScaleFactor_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetDownScaleFactor_F);
			return cb_setDownScaleFactor_F;
		}

		static void n_SetDownScaleFactor_F (IntPtr jnienv, IntPtr native__this, float factor)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDownScaleFactor (factor);
		}
#pragma warning restore 0169

		static IntPtr id_setDownScaleFactor_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='setDownScaleFactor' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setDownScaleFactor", "(F)V", "GetSetDownScaleFactor_FHandler")]
		public virtual unsafe void SetDownScaleFactor (float factor)
		{
			// "(F)V" describes one float parameter.
			if (id_setDownScaleFactor_F == IntPtr.Zero)
				id_setDownScaleFactor_F = JNIEnv.GetMethodID (class_ref, "setDownScaleFactor", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// factor is sent unchanged as a Java float; nothing here checks its value.
				__args [0] = new JValue (factor);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDownScaleFactor_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDownScaleFactor", "(F)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setUseRenderScript_Z;
#pragma warning disable 0169
		static Delegate GetSetUseRenderScript_ZHandler ()
		{
			if (cb_setUseRenderScript_Z == null)
				cb_setUseRenderScript_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseRenderScript_Z);
			return cb_setUseRenderScript_Z;
		}

		/// <summary>
		/// The Java side keeps its reference to the object, and only the managed peer is looked up.
		/// </summary>
		static void n_SetUseRenderScript_Z (IntPtr jnienv, IntPtr native__this, bool useRenderScript)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUseRenderScript (useRenderScript);
		}
#pragma warning restore 0169

		static IntPtr id_setUseRenderScript_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BlurDialogEngine']/method[@name='setUseRenderScript' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUseRenderScript", "(Z)V", "GetSetUseRenderScript_ZHandler")]
		public virtual unsafe void SetUseRenderScript (bool useRenderScript)
		{
			if (id_setUseRenderScript_Z == IntPtr.Zero)
				id_setUseRenderScript_Z = JNIEnv.GetMethodID (class_ref, "setUseRenderScript", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (useRenderScript);

				// Same dispatch rule as Debug: the exact type calls virtually, and a subclass
				// calls this class's Java method directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setUseRenderScript_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUseRenderScript", "(Z)V"), __args);
			} finally {
			}
		}
	}
}
