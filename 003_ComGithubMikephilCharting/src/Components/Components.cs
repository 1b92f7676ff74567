/*
 * Managed proxies for Java chart component classes, each wrapping a Java object reached through a
 * JNI handle. Each class resolves its Java class once through class_ref and reports it, with its
 * managed type, through ThresholdClass and ThresholdType. The accessors compare these with
 * GetType() to choose between a virtual and a nonvirtual JNI call. Managed callers go through
 * cached method IDs, while Java calls into managed overrides arrive through the static n_ methods,
 * whose delegates the Get...Handler methods build once. The abstract LongestLabel declared on
 * AxisBase gets its JNI-backed getter in YAxis.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Components
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='ComponentBase']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/components/ComponentBase", DoNotGenerateAcw=true)]
	public abstract class ComponentBase : global::Java.Lang.Object {
		/// <summary>
		/// Starts at zero; JNIEnv.FindClass fills it through the ref argument on the first read of
		/// class_ref, and later reads reuse the stored handle instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/components/ComponentBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in the accessors: only when the runtime type is exactly this one
		/// is the ordinary virtual JNI call used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ComponentBase); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells whether this object takes over that
		/// reference or only borrows it.
		/// </summary>
		protected ComponentBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached so the marshalling delegate for isEnabled is created once and the same instance
		/// is returned on every request.
		/// </summary>
		static Delegate cb_isEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name, through the connector string in the Register attribute on
		/// Enabled's getter, which is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Java calling isEnabled on an object whose managed type overrides Enabled lands here: the
		/// managed peer for native__this is found without taking the caller's reference
		/// (DoNotTransfer), and its managed property value is returned.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Components.ComponentBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Components.ComponentBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}
#pragma warning restore 0169

		static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Same route for setEnabled, so the boolean sent from Java goes through the managed setter
		/// and any subclass override sees it.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Mikephil.Charting.Components.ComponentBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Components.ComponentBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method IDs for isEnabled and setEnabled, zero until the first access looks them up
		/// against class_ref.
		/// </summary>
		static IntPtr id_isEnabled;
		static IntPtr id_setEnabled_Z;
		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='ComponentBase']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				// For a managed subclass, a virtual call could dispatch back into the subclass
				// override through its handler and loop; the nonvirtual call on ThresholdClass
				// runs this class's Java implementation instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='ComponentBase']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				// One stack slot matches the "(Z)V" signature: a single boolean in, nothing
				// returned.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='AxisBase']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/components/AxisBase", DoNotGenerateAcw=true)]
	public abstract class AxisBase : global::Com.Github.Mikephil.Charting.Components.ComponentBase {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/components/AxisBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisBase); }
		}

		protected AxisBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getLongestLabel;
#pragma warning disable 0169
		static Delegate GetGetLongestLabelHandler ()
		{
			if (cb_getLongestLabel == null)
				cb_getLongestLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLongestLabel);
			return cb_getLongestLabel;
		}

		/// <summary>
		/// Java calling getLongestLabel on a managed subclass lands here; the managed string
		/// becomes a new Java string reference handed back to the caller.
		/// </summary>
		static IntPtr n_GetLongestLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Components.AxisBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Components.AxisBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LongestLabel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared without a body here; YAxis supplies the JNI call, and any other concrete
		/// subclass must provide its own getter.
		/// </summary>
		public abstract string LongestLabel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='AxisBase']/method[@name='getLongestLabel' and count(parameter)=0]"
			[Register ("getLongestLabel", "()Ljava/lang/String;", "GetGetLongestLabelHandler")] get;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='YAxis']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/components/YAxis", DoNotGenerateAcw=true)]
	public class YAxis : global::Com.Github.Mikephil.Charting.Components.AxisBase {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/components/YAxis", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (YAxis); }
		}

		protected YAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getLongestLabel;
		public override unsafe string LongestLabel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='YAxis']/method[@name='getLongestLabel' and count(parameter)=0]"
			[Register ("getLongestLabel", "()Ljava/lang/String;", "GetGetLongestLabelHandler")]
			get {
				if (id_getLongestLabel == IntPtr.Zero)
					id_getLongestLabel = JNIEnv.GetMethodID (class_ref, "getLongestLabel", "()Ljava/lang/String;");
				// "()Ljava/lang/String;" takes no arguments and returns a Java string; GetString
				// converts it and, with TransferLocalRef, releases the local reference the call
				// returned.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLongestLabel), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLongestLabel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='YAxis.AxisDependency']"
		[global::Android.Runtime.Register ("com/github/mikephil/charting/components/YAxis$AxisDependency", DoNotGenerateAcw=true)]
		public sealed class AxisDependency : global::Java.Lang.Enum {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/github/mikephil/charting/components/YAxis$AxisDependency", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AxisDependency); }
			}

			/// <summary>
			/// The constructor is internal, so AxisDependency values are never created from managed
			/// code; they only wrap enum references that already exist in Java.
			/// </summary>
			internal AxisDependency (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.components']/class[@name='Legend']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/components/Legend", DoNotGenerateAcw=true)]
	public class Legend : global::Com.Github.Mikephil.Charting.Components.ComponentBase {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/components/Legend", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Legend); }
		}

		/// <summary>
		/// Adds no members of its own; Enabled is inherited from ComponentBase.
		/// </summary>
		protected Legend (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
