/*
 * Lets C# code use and subclass an abstract Java dialog fragment class through JNI. It exposes six
 * read-only settings: blur radius, downscale factor, and flags for action bar blurring, debug,
 * dimming and RenderScript. Each property getter calls the matching Java method and caches that
 * method's ID in a static field on first use. Each property also has a static callback, named in
 * its Register attribute, that Java uses to reach a C# override of that property. The invoker
 * class at the end wraps Java instances whose concrete type has no C# counterpart.
 */
using System;
using Android.Runtime;

namespace FR.Welnenia.Lib.Blurdialogfragment
{
	[global::Android.Runtime.Register ("fr/welnenia/lib/blurdialogfragment/BlurDialogFragment", DoNotGenerateAcw=true)]
	public abstract class BlurDialogFragment : global::Android.App.DialogFragment
	{
		/// <summary>
		/// Cached Java class reference, filled by FindClass on the first read of class_ref and
		/// reused afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fr/welnenia/lib/blurdialogfragment/BlurDialogFragment", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are what the property getters compare against to choose
		/// between virtual and non-virtual Java calls.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BlurDialogFragment); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected BlurDialogFragment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BlurDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created this object first, so no
			// second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java instance is created from the runtime type so that
				// the Java object matches that subclass rather than the base class.
				if (GetType () != typeof (BlurDialogFragment)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor method ID is looked up once and kept in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	#pragma warning disable 0169
		/// <summary>
		/// Delegate that the JNI runtime binds to Java's getBlurRadius; it is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getBlurRadius;
		static Delegate GetGetBlurRadiusHandler ()
		{
			if (cb_getBlurRadius == null)
				cb_getBlurRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlurRadius);
			return cb_getBlurRadius;
		}

		static int n_GetBlurRadius (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the C# object behind the Java this without taking ownership of the reference,
			// then reads the virtual property so that a C# override supplies the value returned to
			// Java.
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BlurRadius;
		}
	#pragma warning restore 0169

		static IntPtr id_getBlurRadius;
		protected virtual unsafe int BlurRadius {
			[global::Android.Runtime.Register ("getBlurRadius", "()I", "GetGetBlurRadiusHandler")]
			get {
				if (id_getBlurRadius == IntPtr.Zero)
					id_getBlurRadius = JNIEnv.GetMethodID (class_ref, "getBlurRadius", "()I");
				try {

					// When the runtime type equals ThresholdType (the invoker), a normal virtual
					// call runs Java's implementation. For a C# subclass, a non-virtual call on
					// the base class is made instead, because a virtual call would come back
					// through n_GetBlurRadius into the override and recurse, for example when an
					// override calls base.BlurRadius.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBlurRadius);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBlurRadius", "()I"));
				} finally {
				}
			}
		}

	#pragma warning disable 0169
		/// <summary>
		/// Same callback pattern as cb_getBlurRadius, with a float return.
		/// </summary>
		static Delegate cb_getDownScaleFactor;
		static Delegate GetGetDownScaleFactorHandler ()
		{
			if (cb_getDownScaleFactor == null)
				cb_getDownScaleFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetDownScaleFactor);
			return cb_getDownScaleFactor;
		}

		static float n_GetDownScaleFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DownScaleFactor;
		}
	#pragma warning restore 0169

		static IntPtr id_getDownScaleFactor;
		protected virtual unsafe float DownScaleFactor {
			[global::Android.Runtime.Register ("getDownScaleFactor", "()F", "GetGetDownScaleFactorHandler")]
			get {
				// ()F marks a no-argument method that returns float; the dispatch choice below
				// follows the same rule as BlurRadius.
				if (id_getDownScaleFactor == IntPtr.Zero)
					id_getDownScaleFactor = JNIEnv.GetMethodID (class_ref, "getDownScaleFactor", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getDownScaleFactor);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDownScaleFactor", "()F"));
				} finally {
				}
			}
		}

	#pragma warning disable 0169
		static Delegate cb_isActionBarBlurred;
		static Delegate GetIsActionBarBlurredHandler ()
		{
			if (cb_isActionBarBlurred == null)
				cb_isActionBarBlurred = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsActionBarBlurred);
			return cb_isActionBarBlurred;
		}

		static bool n_IsActionBarBlurred (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActionBarBlurred;
		}
	#pragma warning restore 0169

		static IntPtr id_isActionBarBlurred;
		protected virtual unsafe bool IsActionBarBlurred {
			[global::Android.Runtime.Register ("isActionBarBlurred", "()Z", "GetIsActionBarBlurredHandler")]
			get {
				// ()Z marks a no-argument method that returns boolean; the same ID caching and the
				// same virtual versus non-virtual choice apply as in BlurRadius.
				if (id_isActionBarBlurred == IntPtr.Zero)
					id_isActionBarBlurred = JNIEnv.GetMethodID (class_ref, "isActionBarBlurred", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isActionBarBlurred);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isActionBarBlurred", "()Z"));
				} finally {
				}
			}
		}

	#pragma warning disable 0169
		static Delegate cb_isDebugEnable;
		static Delegate GetIsDebugEnableHandler ()
		{
			if (cb_isDebugEnable == null)
				cb_isDebugEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDebugEnable);
			return cb_isDebugEnable;
		}

		static bool n_IsDebugEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDebugEnable;
		}
	#pragma warning restore 0169

		static IntPtr id_isDebugEnable;
		protected virtual unsafe bool IsDebugEnable {
			[global::Android.Runtime.Register ("isDebugEnable", "()Z", "GetIsDebugEnableHandler")]
			get {
				if (id_isDebugEnable == IntPtr.Zero)
					id_isDebugEnable = JNIEnv.GetMethodID (class_ref, "isDebugEnable", "()Z");
				try {

					// Same dispatch rule as BlurRadius; the non-virtual branch looks the method ID
					// up again on each call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isDebugEnable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDebugEnable", "()Z"));
				} finally {
				}
			}
		}

	#pragma warning disable 0169
		static Delegate cb_isDimmingEnable;
		static Delegate GetIsDimmingEnableHandler ()
		{
			if (cb_isDimmingEnable == null)
				cb_isDimmingEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDimmingEnable);
			return cb_isDimmingEnable;
		}

		static bool n_IsDimmingEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDimmingEnable;
		}
	#pragma warning restore 0169

		static IntPtr id_isDimmingEnable;
		/// <summary>
		/// Dimming flag, read through the same cached ID and dispatch rule as the other boolean
		/// settings.
		/// </summary>
		protected virtual unsafe bool IsDimmingEnable {
			[global::Android.Runtime.Register ("isDimmingEnable", "()Z", "GetIsDimmingEnableHandler")]
			get {
				if (id_isDimmingEnable == IntPtr.Zero)
					id_isDimmingEnable = JNIEnv.GetMethodID (class_ref, "isDimmingEnable", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isDimmingEnable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDimmingEnable", "()Z"));
				} finally {
				}
			}
		}

	#pragma warning disable 0169
		static Delegate cb_isRenderScriptEnable;
		static Delegate GetIsRenderScriptEnableHandler ()
		{
			if (cb_isRenderScriptEnable == null)
				cb_isRenderScriptEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRenderScriptEnable);
			return cb_isRenderScriptEnable;
		}

		static bool n_IsRenderScriptEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment __this = global::Java.Lang.Object.GetObject<global::FR.Welnenia.Lib.Blurdialogfragment.BlurDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRenderScriptEnable;
		}
	#pragma warning restore 0169

		static IntPtr id_isRenderScriptEnable;
		/// <summary>
		/// RenderScript flag, read the same way; a C# subclass can override it, and Java receives
		/// the overridden value through n_IsRenderScriptEnable.
		/// </summary>
		protected virtual unsafe bool IsRenderScriptEnable {
			[global::Android.Runtime.Register ("isRenderScriptEnable", "()Z", "GetIsRenderScriptEnableHandler")]
			get {
				if (id_isRenderScriptEnable == IntPtr.Zero)
					id_isRenderScriptEnable = JNIEnv.GetMethodID (class_ref, "isRenderScriptEnable", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRenderScriptEnable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRenderScriptEnable", "()Z"));
				} finally {
				}
			}
		}
	}

	[global::Android.Runtime.Register ("fr/welnenia/lib/blurdialogfragment/BlurDialogFragment", DoNotGenerateAcw=true)]
	internal class BlurDialogFragmentInvoker : BlurDialogFragment {
		/// <summary>
		/// Used when a Java object of this abstract type must be wrapped, since the abstract class
		/// itself cannot be constructed.
		/// </summary>
		public BlurDialogFragmentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// Returning the invoker's own type makes GetType() == ThresholdType true for invoker
		/// instances, so the getters make ordinary virtual Java calls and reach the concrete Java
		/// implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BlurDialogFragmentInvoker); }
		}
	}
}
