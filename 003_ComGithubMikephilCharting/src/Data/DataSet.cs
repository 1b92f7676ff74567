/*
 * Wraps Java chart data-set classes so managed code can create them and call their methods through
 * JNI, and so Java can call back into managed overrides. Each wrapper class caches its Java class
 * reference and method IDs in static fields on first use. It then packs the arguments into a
 * stack-allocated JValue array and invokes the Java method. Normal virtual dispatch is used when
 * the object's runtime type is the wrapper type itself; the Java base implementation is called
 * nonvirtually when the type is a managed subclass. For each overridable method, a cached delegate
 * to a static n_ method lets Java invoke the managed override, which looks up the managed peer and
 * forwards the call.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='DataSet']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/DataSet", DoNotGenerateAcw=true)]
	public abstract class DataSet : global::Java.Lang.Object {
		/// <summary>
		/// Global reference to this Java class. It is IntPtr.Zero until class_ref is first read,
		/// when FindClass fills it through the ref argument; later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/DataSet", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this wrapper's own Java class sits in the
		/// hierarchy. Each bound member compares GetType() with ThresholdType to choose between
		/// virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataSet); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over that
		/// reference. The class is abstract and has no other constructor, so every instance arrives
		/// either this way or through a subclass constructor.
		/// </summary>
		protected DataSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once by the handler below and kept in this static field. Keeping it here lets
		/// the delegate handed to the runtime stay reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getEntryForXIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on GetEntryForXIndex. The runtime
		/// calls it when a managed subclass overrides that method, so Java calls to
		/// getEntryForXIndex reach n_GetEntryForXIndex_I.
		/// </summary>
		static Delegate GetGetEntryForXIndex_IHandler ()
		{
			if (cb_getEntryForXIndex_I == null)
				cb_getEntryForXIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetEntryForXIndex_I);
			return cb_getEntryForXIndex_I;
		}

		static IntPtr n_GetEntryForXIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer is used because the this reference belongs to the Java caller's frame
			// and must not be released by the wrapper.
			global::Com.Github.Mikephil.Charting.Data.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back as a new local reference, which Java then owns
			// when the callback returns.
			return JNIEnv.ToLocalJniHandle (__this.GetEntryForXIndex (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getEntryForXIndex_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='DataSet']/method[@name='getEntryForXIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getEntryForXIndex", "(I)Lcom/github/mikephil/charting/data/Entry;", "GetGetEntryForXIndex_IHandler")]
		public virtual unsafe global::Com.Github.Mikephil.Charting.Data.Entry GetEntryForXIndex (int p0)
		{
			// The method ID is looked up once and cached. Looking it up on class_ref also serves
			// subclass instances, because Java resolves a virtual call against the object's actual
			// class.
			if (id_getEntryForXIndex_I == IntPtr.Zero)
				id_getEntryForXIndex_I = JNIEnv.GetMethodID (class_ref, "getEntryForXIndex", "(I)Lcom/github/mikephil/charting/data/Entry;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For the exact type a plain virtual call is enough. For a managed subclass, a virtual
			// call could re-enter its override through the Java peer, so the Java implementation
			// is called nonvirtually on ThresholdClass. That path looks up its method ID on every
			// call instead of caching it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (JNIEnv.CallObjectMethod (Handle, id_getEntryForXIndex_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntryForXIndex", "(I)Lcom/github/mikephil/charting/data/Entry;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setColors_arrayI;
#pragma warning disable 0169
		static Delegate GetSetColors_arrayIHandler ()
		{
			if (cb_setColors_arrayI == null)
				cb_setColors_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColors_arrayI);
			return cb_setColors_arrayI;
		}

		static void n_SetColors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Mikephil.Charting.Data.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the incoming Java int array into a new managed int[] before the
			// override receives it.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetColors (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setColors_arrayI;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='DataSet']/method[@name='setColors' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("setColors", "([I)V", "GetSetColors_arrayIHandler")]
		public virtual unsafe void SetColors (int[] p0)
		{
			if (id_setColors_arrayI == IntPtr.Zero)
				id_setColors_arrayI = JNIEnv.GetMethodID (class_ref, "setColors", "([I)V");
			// NewArray copies p0 into a new Java int array held as a local reference; the finally
			// block releases it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setColors_arrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColors", "([I)V"), __args);
			} finally {
				// After the Java call, CopyArray copies the Java array's elements back into p0, so
				// changes Java made to them reach the caller. The copy-back and the release both
				// run only when p0 is not null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_setDrawValues_Z;
#pragma warning disable 0169
		static Delegate GetSetDrawValues_ZHandler ()
		{
			if (cb_setDrawValues_Z == null)
				cb_setDrawValues_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDrawValues_Z);
			return cb_setDrawValues_Z;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides SetDrawValues; the JNI boolean arrives
		/// already converted to a C# bool.
		/// </summary>
		static void n_SetDrawValues_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Mikephil.Charting.Data.DataSet __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDrawValues (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setDrawValues_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='DataSet']/method[@name='setDrawValues' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDrawValues", "(Z)V", "GetSetDrawValues_ZHandler")]
		public virtual unsafe void SetDrawValues (bool p0)
		{
			// Follows the same caching and dispatch scheme as GetEntryForXIndex, with the bool
			// packed into a single JValue slot.
			if (id_setDrawValues_Z == IntPtr.Zero)
				id_setDrawValues_Z = JNIEnv.GetMethodID (class_ref, "setDrawValues", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDrawValues_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawValues", "(Z)V"), __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarDataSet']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/BarDataSet", DoNotGenerateAcw=true)]
	public class BarDataSet : global::Com.Github.Mikephil.Charting.Data.DataSet {
		/// <summary>
		/// Separate from DataSet's field: each wrapper class caches the reference to its own Java
		/// class, not its base's.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/BarDataSet", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BarDataSet); }
		}

		protected BarDataSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java (List, String) constructor. It is cached the first time an
		/// instance whose type is exactly BarDataSet is built.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarDataSet']/constructor[@name='BarDataSet' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public unsafe BarDataSet (global::System.Collections.Generic.IList<global::Com.Github.Mikephil.Charting.Data.Entry> p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor left a handle in place, a Java object already backs this
			// instance and no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list becomes a Java list and the string a Java string. Both are local
			// references that the finally block releases once construction is done.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Github.Mikephil.Charting.Data.Entry>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// For a managed subclass, StartCreateInstance receives the managed type, so the
				// Java class registered for that subclass is instantiated instead of plain
				// BarDataSet. This lets Java calls reach the subclass's overrides.
				if (GetType () != typeof (BarDataSet)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle stores the handle before FinishCreateInstance runs the Java
					// constructor. Any callback into managed code during that constructor can
					// therefore find this managed peer.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args);
			} finally {
				// These releases run on every exit path, including the early return for
				// subclasses. They drop only this code's local references, not whatever the Java
				// object kept from its arguments.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='LineDataSet']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/LineDataSet", DoNotGenerateAcw=true)]
	public class LineDataSet : global::Com.Github.Mikephil.Charting.Data.DataSet {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/LineDataSet", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LineDataSet); }
		}

		/// <summary>
		/// Wraps an existing Java LineDataSet handle without creating a new Java object.
		/// </summary>
		protected LineDataSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='LineDataSet']/constructor[@name='LineDataSet' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public unsafe LineDataSet (global::System.Collections.Generic.IList<global::Com.Github.Mikephil.Charting.Data.Entry> p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same construction sequence as BarDataSet, with LineDataSet as the exact
			// type that selects the direct constructor path.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Github.Mikephil.Charting.Data.Entry>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// Any managed type deriving from LineDataSet takes this branch, because its
				// GetType() differs from typeof(LineDataSet).
				if (GetType () != typeof (LineDataSet)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieDataSet']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/PieDataSet", DoNotGenerateAcw=true)]
	public class PieDataSet : global::Com.Github.Mikephil.Charting.Data.DataSet {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/PieDataSet", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDataSet); }
		}

		/// <summary>
		/// Wraps an existing Java PieDataSet handle without creating a new Java object.
		/// </summary>
		protected PieDataSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_util_List_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieDataSet']/constructor[@name='PieDataSet' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public unsafe PieDataSet (global::System.Collections.Generic.IList<global::Com.Github.Mikephil.Charting.Data.Entry> p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same construction sequence as the other data sets: an existing handle ends
			// it early, and the arguments are converted to local references released in finally.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Github.Mikephil.Charting.Data.Entry>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// Managed subclasses of PieDataSet get an instance of their own registered Java
				// class, so overrides of SliceSpace receive Java's getSliceSpace and setSliceSpace
				// calls.
				if (GetType () != typeof (PieDataSet)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getSliceSpace on a managed subclass that overrides
		/// SliceSpace. It returns the float produced by the managed getter.
		/// </summary>
		static Delegate cb_getSliceSpace;
#pragma warning disable 0169
		static Delegate GetGetSliceSpaceHandler ()
		{
			if (cb_getSliceSpace == null)
				cb_getSliceSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetSliceSpace);
			return cb_getSliceSpace;
		}

		static float n_GetSliceSpace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Data.PieDataSet __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.PieDataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SliceSpace;
		}
#pragma warning restore 0169

		static Delegate cb_setSliceSpace_F;
#pragma warning disable 0169
		static Delegate GetSetSliceSpace_FHandler ()
		{
			if (cb_setSliceSpace_F == null)
				cb_setSliceSpace_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetSliceSpace_F);
			return cb_setSliceSpace_F;
		}

		static void n_SetSliceSpace_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Mikephil.Charting.Data.PieDataSet __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.PieDataSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's setSliceSpace call lands in the managed property setter, so an override of
			// that setter sees it.
			__this.SliceSpace = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are separate Java methods, so each has its own cached method ID.
		/// </summary>
		static IntPtr id_getSliceSpace;
		static IntPtr id_setSliceSpace_F;
		public virtual unsafe float SliceSpace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieDataSet']/method[@name='getSliceSpace' and count(parameter)=0]"
			[Register ("getSliceSpace", "()F", "GetGetSliceSpaceHandler")]
			get {
				if (id_getSliceSpace == IntPtr.Zero)
					id_getSliceSpace = JNIEnv.GetMethodID (class_ref, "getSliceSpace", "()F");
				// Uses the same virtual versus nonvirtual choice as the base members. The float
				// comes back as a plain value, so there is no reference to release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getSliceSpace);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSliceSpace", "()F"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieDataSet']/method[@name='setSliceSpace' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setSliceSpace", "(F)V", "GetSetSliceSpace_FHandler")]
			set {
				if (id_setSliceSpace_F == IntPtr.Zero)
					id_setSliceSpace_F = JNIEnv.GetMethodID (class_ref, "setSliceSpace", "(F)V");
				// The new value fills the single argument slot for setSliceSpace.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSliceSpace_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSliceSpace", "(F)V"), __args);
			}
		}

	}
}
