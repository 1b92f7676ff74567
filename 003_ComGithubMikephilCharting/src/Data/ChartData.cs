/*
 * Managed proxies for Java chart data classes: an abstract ChartData, PieData, LineData and the
 * bubble, candle and scatter data types. GetDataSetByIndex forwards an int to Java's
 * getDataSetByIndex through a cached method ID and wraps the returned object as a DataSet.
 * n_GetDataSetByIndex_I carries the reverse call from Java into a managed override. PieData and
 * LineData can also be built from managed code: their constructors copy the label list into a Java
 * list, create and bind the Java object, and always free the temporary list reference. The
 * remaining classes only wrap existing Java references.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='ChartData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/ChartData", DoNotGenerateAcw=true)]
	public abstract class ChartData : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument on the first read of class_ref, then
		/// reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/ChartData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartData); }
		}

		protected ChartData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getDataSetByIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Handed out by name through the Register attribute's connector string; the delegate is
		/// built once and cached.
		/// </summary>
		static Delegate GetGetDataSetByIndex_IHandler ()
		{
			if (cb_getDataSetByIndex_I == null)
				cb_getDataSetByIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetDataSetByIndex_I);
			return cb_getDataSetByIndex_I;
		}

		/// <summary>
		/// Java calling getDataSetByIndex on a managed override arrives here; p0 is passed through
		/// unchanged, and the managed result becomes a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetDataSetByIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Mikephil.Charting.Data.ChartData __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.ChartData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDataSetByIndex (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call looks up getDataSetByIndex against class_ref.
		/// </summary>
		static IntPtr id_getDataSetByIndex_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='ChartData']/method[@name='getDataSetByIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDataSetByIndex", "(I)Lcom/github/mikephil/charting/data/DataSet;", "GetGetDataSetByIndex_IHandler")]
		public virtual unsafe global::Com.Github.Mikephil.Charting.Data.DataSet GetDataSetByIndex (int p0)
		{
			if (id_getDataSetByIndex_I == IntPtr.Zero)
				id_getDataSetByIndex_I = JNIEnv.GetMethodID (class_ref, "getDataSetByIndex", "(I)Lcom/github/mikephil/charting/data/DataSet;");
			// Example: GetDataSetByIndex(2) puts 2 in the single slot; the signature
			// "(I)L.../DataSet;" means one int in and a DataSet returned.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact type uses the normal virtual call; a managed subclass calls the Java
			// implementation nonvirtually to avoid looping back into its own override. In both
			// cases GetObject takes ownership of the returned local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (JNIEnv.CallObjectMethod (Handle, id_getDataSetByIndex_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataSetByIndex", "(I)Lcom/github/mikephil/charting/data/DataSet;"), __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/PieData", DoNotGenerateAcw=true)]
	public class PieData : global::Com.Github.Mikephil.Charting.Data.ChartData {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/PieData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieData); }
		}

		protected PieData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for "&lt;init&gt;" with the list-and-PieDataSet signature, looked up on
		/// first use.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_PieDataSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='PieData']/constructor[@name='PieData' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='com.github.mikephil.charting.data.PieDataSet']]"
		[Register (".ctor", "(Ljava/util/List;Lcom/github/mikephil/charting/data/PieDataSet;)V", "")]
		public unsafe PieData (global::System.Collections.Generic.IList<string> p0, global::Com.Github.Mikephil.Charting.Data.PieDataSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor receives IntPtr.Zero, so a handle is normally absent here; if
			// one is already attached, this proxy is bound to an existing Java object and nothing
			// more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java list held by a local reference; the finally block deletes
			// it whether construction succeeds, returns early or throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				// The slots follow "(Ljava/util/List;L.../PieDataSet;)V": a java.util.List first,
				// then the PieDataSet, with no return value.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// For a managed subclass, the instance is created from the Java class registered
				// for GetType(), matched by signature, so calls made in Java can reach the
				// subclass's overrides.
				if (GetType () != typeof (PieData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Lcom/github/mikephil/charting/data/PieDataSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Lcom/github/mikephil/charting/data/PieDataSet;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_PieDataSet_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_PieDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Lcom/github/mikephil/charting/data/PieDataSet;)V");
				// The object is allocated first and its local reference is handed to this proxy
				// with TransferLocalRef. FinishCreateInstance then runs the Java constructor on
				// that handle with the same arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_PieDataSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_PieDataSet_, __args);
			} finally {
				// Runs on every path, including the subclass branch's early return, so the
				// temporary list reference never outlives the constructor.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='LineData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/LineData", DoNotGenerateAcw=true)]
	public class LineData : global::Com.Github.Mikephil.Charting.Data.BarLineScatterCandleData {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/LineData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LineData); }
		}

		protected LineData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Same role as PieData's constructor ID, but for the signature taking a LineDataSet.
		/// </summary>
		static IntPtr id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_LineDataSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='LineData']/constructor[@name='LineData' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='com.github.mikephil.charting.data.LineDataSet']]"
		[Register (".ctor", "(Ljava/util/List;Lcom/github/mikephil/charting/data/LineDataSet;)V", "")]
		public unsafe LineData (global::System.Collections.Generic.IList<string> p0, global::Com.Github.Mikephil.Charting.Data.LineDataSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// Same two construction paths as PieData: a managed subclass is created through
				// its own registered Java class, while exactly LineData uses the cached
				// constructor ID.
				if (GetType () != typeof (LineData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Lcom/github/mikephil/charting/data/LineDataSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Lcom/github/mikephil/charting/data/LineDataSet;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_LineDataSet_ == IntPtr.Zero)
					id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_LineDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Lcom/github/mikephil/charting/data/LineDataSet;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_LineDataSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_LineDataSet_, __args);
			} finally {
				// Frees the Java copy of the label list on every exit path, as in PieData.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BubbleData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/BubbleData", DoNotGenerateAcw=true)]
	public class BubbleData : global::Com.Github.Mikephil.Charting.Data.BarLineScatterCandleData {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/BubbleData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BubbleData); }
		}

		/// <summary>
		/// BubbleData offers no managed constructor for new Java objects; instances only wrap
		/// references that already exist in Java.
		/// </summary>
		protected BubbleData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='CandleData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/CandleData", DoNotGenerateAcw=true)]
	public class CandleData : global::Com.Github.Mikephil.Charting.Data.BarLineScatterCandleData {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/CandleData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CandleData); }
		}

		/// <summary>
		/// Like BubbleData, CandleData only wraps existing Java references.
		/// </summary>
		protected CandleData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='ScatterData']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/data/ScatterData", DoNotGenerateAcw=true)]
	public class ScatterData : global::Com.Github.Mikephil.Charting.Data.BarLineScatterCandleData {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/data/ScatterData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScatterData); }
		}

		/// <summary>
		/// ScatterData also only wraps existing Java references and adds no members.
		/// </summary>
		protected ScatterData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
