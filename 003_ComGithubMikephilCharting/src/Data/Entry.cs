/*
 * Wraps a Java chart entry, exposing a float through Val and an int through XIndex, so managed
 * code can create one, read and write Val, and read XIndex. Construction, cached method IDs and
 * the virtual versus nonvirtual dispatch follow the same pattern as the data-set wrappers. Static
 * n_ callbacks let Java reach managed overrides of these properties.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='Entry']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/Entry", DoNotGenerateAcw=true)]
	public class Entry : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/Entry", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Entry); }
		}

		/// <summary>
		/// Wraps an existing Java entry handle. This is how GetEntryForXIndex results appear as
		/// managed Entry instances.
		/// </summary>
		protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_FI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='Entry']/constructor[@name='Entry' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='int']]"
		[Register (".ctor", "(FI)V", "")]
		public unsafe Entry (float p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means a Java object already backs this instance, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor's signature is (FI)V, so p0 fills the float slot and p1 the int
			// slot, in that order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass instantiates its own registered Java class, so Java calls to
			// getVal, setVal or getXIndex can reach its overrides. Both arguments are primitives,
			// so there are no local references to release afterward.
			if (GetType () != typeof (Entry)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(FI)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(FI)V", __args);
				return;
			}

			if (id_ctor_FI == IntPtr.Zero)
				id_ctor_FI = JNIEnv.GetMethodID (class_ref, "<init>", "(FI)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_FI, __args),
					JniHandleOwnership.TransferLocalRef);
			// The handle is set before the Java constructor runs, so callbacks made during
			// construction find this peer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FI, __args);
		}

		static Delegate cb_getVal;
#pragma warning disable 0169
		static Delegate GetGetValHandler ()
		{
			if (cb_getVal == null)
				cb_getVal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVal);
			return cb_getVal;
		}

		static float n_GetVal (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference is owned by the Java caller.
			global::Com.Github.Mikephil.Charting.Data.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Val;
		}
#pragma warning restore 0169

		static Delegate cb_setVal_F;
#pragma warning disable 0169
		static Delegate GetSetVal_FHandler ()
		{
			if (cb_setVal_F == null)
				cb_setVal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetVal_F);
			return cb_setVal_F;
		}

		static void n_SetVal_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Mikephil.Charting.Data.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's setVal call reaches the managed Val setter, so a subclass override of that
			// setter sees it.
			__this.Val = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are separate Java methods, so each caches its own method ID.
		/// </summary>
		static IntPtr id_getVal;
		static IntPtr id_setVal_F;
		public virtual unsafe float Val {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='Entry']/method[@name='getVal' and count(parameter)=0]"
			[Register ("getVal", "()F", "GetGetValHandler")]
			get {
				if (id_getVal == IntPtr.Zero)
					id_getVal = JNIEnv.GetMethodID (class_ref, "getVal", "()F");
				// Nonvirtual dispatch for subclasses calls the Java getVal directly, which avoids
				// re-entering a managed override of Val.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getVal);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVal", "()F"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='Entry']/method[@name='setVal' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setVal", "(F)V", "GetSetVal_FHandler")]
			set {
				if (id_setVal_F == IntPtr.Zero)
					id_setVal_F = JNIEnv.GetMethodID (class_ref, "setVal", "(F)V");
				JValue* __args = stackalloc JValue [1];
				// The new value is passed as a float in a single JValue slot.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVal_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVal", "(F)V"), __args);
			}
		}

		static Delegate cb_getXIndex;
#pragma warning disable 0169
		static Delegate GetGetXIndexHandler ()
		{
			if (cb_getXIndex == null)
				cb_getXIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetXIndex);
			return cb_getXIndex;
		}

		static int n_GetXIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Data.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.XIndex;
		}
#pragma warning restore 0169

		static IntPtr id_getXIndex;
		/// <summary>
		/// Only a Java getter is bound, so XIndex is read-only from managed code.
		/// </summary>
		public virtual unsafe int XIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='Entry']/method[@name='getXIndex' and count(parameter)=0]"
			[Register ("getXIndex", "()I", "GetGetXIndexHandler")]
			get {
				if (id_getXIndex == IntPtr.Zero)
					id_getXIndex = JNIEnv.GetMethodID (class_ref, "getXIndex", "()I");
				// Uses the same dispatch choice as Val; the int is returned directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getXIndex);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getXIndex", "()I"));
			}
		}

	}
}
