/*
 * Exposes the build constants of a Java BuildConfig class as C# constants, alongside the same JNI
 * class-handle and constructor pattern used for wrapped Java types. Because the values are C#
 * const fields, callers get them compiled in and no JNI call is made to read them; for example,
 * Debug is false and BuildType is "release" here.
 */
using System;
using Android.Runtime;

namespace FR.Welnenia.Lib.Blurdialogfragment
{
	// Metadata.xml XPath class reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("fr/welnenia/lib/blurdialogfragment/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Lazily resolved class reference; FindClass stores it in java_class_handle on the first
		/// access of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("fr/welnenia/lib/blurdialogfragment/BuildConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reported to the runtime as the Java class and the C# type that this wrapper represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "fr.welnenia.lib.blurdialogfragment";
		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;
		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";
		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "";

		/// <summary>
		/// Wraps an existing Java BuildConfig reference; it is internal, so only this assembly can
		/// build a wrapper from a raw handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='fr.welnenia.lib.blurdialogfragment']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A runtime type other than BuildConfig has its Java instance created from that
				// type's own registration.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The no-argument constructor ID is resolved once and cached in id_ctor; creation
				// then takes ownership of the new local reference through TransferLocalRef.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
