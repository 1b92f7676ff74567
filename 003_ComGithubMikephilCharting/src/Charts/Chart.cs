/*
 * Managed proxies for three Java chart classes: the abstract Chart view group, the abstract
 * PieRadarChartBase built on it, and the concrete PieChart. Each class resolves its own Java class
 * through class_ref and caches JNI method ids on first use. Properties and methods forward to the
 * Java methods, converting strings, objects and float arrays across the boundary. Each member has
 * a static n_ callback through which Java can reach a managed override. PieRadarChartBase declares
 * the radius, offsets, angle lookup and marker position as abstract, and PieChart implements them
 * by calling the Java methods.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/charts/Chart", DoNotGenerateAcw=true)]
	public abstract class Chart : global::Android.Views.ViewGroup, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface {
		/// <summary>
		/// Each class keeps its own handle and class_ref, so the method ids in it are looked up on
		/// the Java class that declares the method.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the result in java_class_handle through the ref argument, so
				// later reads skip the lookup.
				return JNIEnv.FindClass ("com/github/mikephil/charting/charts/Chart", ref java_class_handle);
			}
		}

		/// <summary>
		/// This is virtual, so on a PieChart it returns PieChart's class; the non-virtual branches
		/// below then call the most derived bound Java class, not necessarily Chart.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A user subclass of PieChart sees typeof(PieChart) here, so GetType() differs and the
		/// non-virtual branch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Chart); }
		}

		/// <summary>
		/// Used only to wrap an existing Java object; Chart is abstract and has no public
		/// constructor here.
		/// </summary>
		protected Chart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Data getter names this method; Java uses the delegate when
		/// a managed subclass overrides Data.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Returns a new local reference to the managed Data object's Java peer, which goes back to
		/// the Java caller.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_setData_Lcom_github_mikephil_charting_data_ChartData_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the Data setter; the delegate is created once and reused for every call
		/// from Java.
		/// </summary>
		static Delegate GetSetData_Lcom_github_mikephil_charting_data_ChartData_Handler ()
		{
			if (cb_setData_Lcom_github_mikephil_charting_data_ChartData_ == null)
				cb_setData_Lcom_github_mikephil_charting_data_ChartData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Lcom_github_mikephil_charting_data_ChartData_);
			return cb_setData_Lcom_github_mikephil_charting_data_ChartData_;
		}

		/// <summary>
		/// Java passes the new data as native_p0, and the managed setter, or an override of it,
		/// receives the wrapped object.
		/// </summary>
		static void n_SetData_Lcom_github_mikephil_charting_data_ChartData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the incoming ChartData reference owned by Java; GetObject
			// reuses or creates the managed peer.
			global::Com.Github.Mikephil.Charting.Data.ChartData p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.ChartData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Data = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each cache their own id, looked up on Chart's class; JNI method
		/// ids from a superclass also work on subclass instances such as PieChart.
		/// </summary>
		static IntPtr id_getData;
		static IntPtr id_setData_Lcom_github_mikephil_charting_data_ChartData_;
		public virtual unsafe global::Com.Github.Mikephil.Charting.Data.ChartData Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Lcom/github/mikephil/charting/data/ChartData;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Lcom/github/mikephil/charting/data/ChartData;");
				// TransferLocalRef lets GetObject take over and release the local reference that
				// CallObjectMethod returned.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.ChartData> (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.ChartData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Lcom/github/mikephil/charting/data/ChartData;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='com.github.mikephil.charting.data.ChartData']]"
			[Register ("setData", "(Lcom/github/mikephil/charting/data/ChartData;)V", "GetSetData_Lcom_github_mikephil_charting_data_ChartData_Handler")]
			set {
				// The setter's id is cached separately from the getter's, on its first write.
				if (id_setData_Lcom_github_mikephil_charting_data_ChartData_ == IntPtr.Zero)
					id_setData_Lcom_github_mikephil_charting_data_ChartData_ = JNIEnv.GetMethodID (class_ref, "setData", "(Lcom/github/mikephil/charting/data/ChartData;)V");
				JValue* __args = stackalloc JValue [1];
				// value is passed as an object reference, so the Java chart receives the Java
				// object that value wraps.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setData_Lcom_github_mikephil_charting_data_ChartData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Lcom/github/mikephil/charting/data/ChartData;)V"), __args);
			}
		}

		static Delegate cb_getLegend;
#pragma warning disable 0169
		static Delegate GetGetLegendHandler ()
		{
			if (cb_getLegend == null)
				cb_getLegend = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLegend);
			return cb_getLegend;
		}

		static IntPtr n_GetLegend (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as n_GetData, for the legend object.
			return JNIEnv.ToLocalJniHandle (__this.Legend);
		}
#pragma warning restore 0169

		/// <summary>
		/// Legend has only a getter, so there is no setter id or setter callback.
		/// </summary>
		static IntPtr id_getLegend;
		public virtual unsafe global::Com.Github.Mikephil.Charting.Components.Legend Legend {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='getLegend' and count(parameter)=0]"
			[Register ("getLegend", "()Lcom/github/mikephil/charting/components/Legend;", "GetGetLegendHandler")]
			get {
				if (id_getLegend == IntPtr.Zero)
					id_getLegend = JNIEnv.GetMethodID (class_ref, "getLegend", "()Lcom/github/mikephil/charting/components/Legend;");
				// The Legend wrapper is built from the returned local reference, which GetObject
				// then owns.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Components.Legend> (JNIEnv.CallObjectMethod (Handle, id_getLegend), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Components.Legend> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLegend", "()Lcom/github/mikephil/charting/components/Legend;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_notifyDataSetChanged;
#pragma warning disable 0169
		static Delegate GetNotifyDataSetChangedHandler ()
		{
			if (cb_notifyDataSetChanged == null)
				cb_notifyDataSetChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyDataSetChanged);
			return cb_notifyDataSetChanged;
		}

		static void n_NotifyDataSetChanged (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is wrapped without taking ownership, and the managed
			// NotifyDataSetChanged is called, which reaches any override.
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyDataSetChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_notifyDataSetChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='notifyDataSetChanged' and count(parameter)=0]"
		[Register ("notifyDataSetChanged", "()V", "GetNotifyDataSetChangedHandler")]
		public virtual unsafe void NotifyDataSetChanged ()
		{
			if (id_notifyDataSetChanged == IntPtr.Zero)
				id_notifyDataSetChanged = JNIEnv.GetMethodID (class_ref, "notifyDataSetChanged", "()V");
			// Nothing is allocated before the call, so no try block or cleanup is needed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyDataSetChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyDataSetChanged", "()V"));
		}

		static Delegate cb_setDescription_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ == null)
				cb_setDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}

		static void n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed string without deleting Java's reference to
			// it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDescription (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setDescription_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='setDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDescription", "(Ljava/lang/String;)V", "GetSetDescription_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDescription (string p0)
		{
			// "(Ljava/lang/String;)V" takes one string and returns nothing.
			if (id_setDescription_Ljava_lang_String_ == IntPtr.Zero)
				id_setDescription_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDescription", "(Ljava/lang/String;)V");
			// A Java string is created from p0 before the call and has to be freed afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDescription_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDescription", "(Ljava/lang/String;)V"), __args);
			} finally {
				// This runs even if the call throws, so the local reference from NewString is
				// never left behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setTouchEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetTouchEnabled_ZHandler ()
		{
			if (cb_setTouchEnabled_Z == null)
				cb_setTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTouchEnabled_Z);
			return cb_setTouchEnabled_Z;
		}

		static void n_SetTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.Chart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.Chart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java boolean arrives as bool and goes straight to the managed method.
			__this.SetTouchEnabled (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTouchEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='Chart']/method[@name='setTouchEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTouchEnabled", "(Z)V", "GetSetTouchEnabled_ZHandler")]
		public virtual unsafe void SetTouchEnabled (bool p0)
		{
			if (id_setTouchEnabled_Z == IntPtr.Zero)
				id_setTouchEnabled_Z = JNIEnv.GetMethodID (class_ref, "setTouchEnabled", "(Z)V");
			// A bool needs no cleanup, unlike the string in SetDescription, so there is no try
			// block.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setTouchEnabled_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTouchEnabled", "(Z)V"), __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/charts/PieRadarChartBase", DoNotGenerateAcw=true)]
	public abstract class PieRadarChartBase : global::Com.Github.Mikephil.Charting.Charts.Chart {
		/// <summary>
		/// PieRadarChartBase has its own class handle, separate from Chart's, so ids declared at
		/// this level resolve on this Java class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/charts/PieRadarChartBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// PieChart overrides this again, so for a PieChart instance the non-virtual branches use
		/// PieChart's class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieRadarChartBase); }
		}

		protected PieRadarChartBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getRotationAngle;
#pragma warning disable 0169
		static Delegate GetGetRotationAngleHandler ()
		{
			if (cb_getRotationAngle == null)
				cb_getRotationAngle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRotationAngle);
			return cb_getRotationAngle;
		}

		/// <summary>
		/// The float goes straight back to Java; primitives need no reference handling.
		/// </summary>
		static float n_GetRotationAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RotationAngle;
		}
#pragma warning restore 0169

		static Delegate cb_setRotationAngle_F;
#pragma warning disable 0169
		static Delegate GetSetRotationAngle_FHandler ()
		{
			if (cb_setRotationAngle_F == null)
				cb_setRotationAngle_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRotationAngle_F);
			return cb_setRotationAngle_F;
		}

		static void n_SetRotationAngle_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java sets the angle through the managed setter, which reaches any override.
			__this.RotationAngle = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getRotationAngle;
		static IntPtr id_setRotationAngle_F;
		/// <summary>
		/// Reads and writes go through separate cached ids; the setter sends value as a Java float.
		/// </summary>
		public virtual unsafe float RotationAngle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRotationAngle' and count(parameter)=0]"
			[Register ("getRotationAngle", "()F", "GetGetRotationAngleHandler")]
			get {
				if (id_getRotationAngle == IntPtr.Zero)
					id_getRotationAngle = JNIEnv.GetMethodID (class_ref, "getRotationAngle", "()F");
				// CallFloatMethod returns the primitive directly, so no object conversion is
				// needed.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getRotationAngle);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRotationAngle", "()F"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='setRotationAngle' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setRotationAngle", "(F)V", "GetSetRotationAngle_FHandler")]
			set {
				if (id_setRotationAngle_F == IntPtr.Zero)
					id_setRotationAngle_F = JNIEnv.GetMethodID (class_ref, "setRotationAngle", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setRotationAngle_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRotationAngle", "(F)V"), __args);
			}
		}

		static Delegate cb_getRadius;
#pragma warning disable 0169
		static Delegate GetGetRadiusHandler ()
		{
			if (cb_getRadius == null)
				cb_getRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRadius);
			return cb_getRadius;
		}

		/// <summary>
		/// Radius is abstract here, so a call from Java always lands in a subclass's getter.
		/// </summary>
		static float n_GetRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Radius;
		}
#pragma warning restore 0169

		/// <summary>
		/// PieChart supplies the getter that calls Java's getRadius; the Register attribute still
		/// lets Java reach a managed override.
		/// </summary>
		public abstract float Radius {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRadius' and count(parameter)=0]"
			[Register ("getRadius", "()F", "GetGetRadiusHandler")] get;
		}

		static Delegate cb_getRequiredBaseOffset;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the abstract RequiredBaseOffset getter; it is created once and kept.
		/// </summary>
		static Delegate GetGetRequiredBaseOffsetHandler ()
		{
			if (cb_getRequiredBaseOffset == null)
				cb_getRequiredBaseOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRequiredBaseOffset);
			return cb_getRequiredBaseOffset;
		}

		static float n_GetRequiredBaseOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequiredBaseOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so in C# only subclasses read it; Java reaches it through
		/// n_GetRequiredBaseOffset.
		/// </summary>
		protected abstract float RequiredBaseOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRequiredBaseOffset' and count(parameter)=0]"
			[Register ("getRequiredBaseOffset", "()F", "GetGetRequiredBaseOffsetHandler")] get;
		}

		static Delegate cb_getRequiredBottomOffset;
#pragma warning disable 0169
		static Delegate GetGetRequiredBottomOffsetHandler ()
		{
			if (cb_getRequiredBottomOffset == null)
				cb_getRequiredBottomOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRequiredBottomOffset);
			return cb_getRequiredBottomOffset;
		}

		static float n_GetRequiredBottomOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequiredBottomOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as RequiredBaseOffset, for the bottom offset.
		/// </summary>
		protected abstract float RequiredBottomOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRequiredBottomOffset' and count(parameter)=0]"
			[Register ("getRequiredBottomOffset", "()F", "GetGetRequiredBottomOffsetHandler")] get;
		}

		static Delegate cb_getIndexForAngle_F;
#pragma warning disable 0169
		static Delegate GetGetIndexForAngle_FHandler ()
		{
			if (cb_getIndexForAngle_F == null)
				cb_getIndexForAngle_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_GetIndexForAngle_F);
			return cb_getIndexForAngle_F;
		}

		static int n_GetIndexForAngle_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The float angle is passed through unchanged, and the int from the subclass's
			// GetIndexForAngle is returned as it is.
			return __this.GetIndexForAngle (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getIndexForAngle' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getIndexForAngle", "(F)I", "GetGetIndexForAngle_FHandler")]
		public abstract int GetIndexForAngle (float p0);

		static Delegate cb_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I;
#pragma warning disable 0169
		static Delegate GetGetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_IHandler ()
		{
			if (cb_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I == null)
				cb_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I);
			return cb_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I;
		}

		/// <summary>
		/// Wraps the entry without owning it, then calls the managed GetMarkerPosition.
		/// </summary>
		static IntPtr n_GetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Mikephil.Charting.Data.Entry p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.Entry> (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed float[] into a new Java float array, returned to the
			// caller as a local reference.
			return JNIEnv.NewArray (__this.GetMarkerPosition (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getMarkerPosition' and count(parameter)=2 and parameter[1][@type='com.github.mikephil.charting.data.Entry'] and parameter[2][@type='int']]"
		[Register ("getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F", "GetGetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_IHandler")]
		protected abstract float[] GetMarkerPosition (global::Com.Github.Mikephil.Charting.Data.Entry p0, int p1);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/charts/PieChart", DoNotGenerateAcw=true)]
	public class PieChart : global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase {
		/// <summary>
		/// PieChart's class handle; every id cached in this class is looked up on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/charts/PieChart", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A plain PieChart takes the virtual-call branch everywhere, and a user subclass takes the
		/// non-virtual one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieChart); }
		}

		/// <summary>
		/// Wraps a PieChart that the Java side has already created.
		/// </summary>
		protected PieChart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Id of the (Context, AttributeSet) constructor, filled when the first plain PieChart is
		/// created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/constructor[@name='PieChart' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PieChart (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this wrapper belongs to a Java object that is already built,
			// so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments go to Java as object references in a stack array, valid only within
			// this constructor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// A managed subclass is created from its own Java type so Java sees its overrides; the
			// plain type uses the cached constructor id below.
			if (GetType () != typeof (PieChart)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// StartCreateInstance allocates the Java object and SetHandle takes its local
			// reference; FinishCreateInstance then runs the Java constructor with context and
			// attrs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		static Delegate cb_isDrawHoleEnabled;
#pragma warning disable 0169
		static Delegate GetIsDrawHoleEnabledHandler ()
		{
			if (cb_isDrawHoleEnabled == null)
				cb_isDrawHoleEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDrawHoleEnabled);
			return cb_isDrawHoleEnabled;
		}

		static bool n_IsDrawHoleEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieChart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieChart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed property's value goes back to Java as a boolean.
			return __this.DrawHoleEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setDrawHoleEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetDrawHoleEnabled_ZHandler ()
		{
			if (cb_setDrawHoleEnabled_Z == null)
				cb_setDrawHoleEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDrawHoleEnabled_Z);
			return cb_setDrawHoleEnabled_Z;
		}

		static void n_SetDrawHoleEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieChart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieChart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java writes through the managed setter, so an override of DrawHoleEnabled sees the
			// change.
			__this.DrawHoleEnabled = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isDrawHoleEnabled;
		static IntPtr id_setDrawHoleEnabled_Z;
		/// <summary>
		/// Backed by Java's isDrawHoleEnabled and setDrawHoleEnabled, each with its own cached id.
		/// </summary>
		public virtual unsafe bool DrawHoleEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='isDrawHoleEnabled' and count(parameter)=0]"
			[Register ("isDrawHoleEnabled", "()Z", "GetIsDrawHoleEnabledHandler")]
			get {
				if (id_isDrawHoleEnabled == IntPtr.Zero)
					id_isDrawHoleEnabled = JNIEnv.GetMethodID (class_ref, "isDrawHoleEnabled", "()Z");
				// The exact type uses CallBooleanMethod; a subclass uses the non-virtual form on
				// ThresholdClass so its managed override is not entered again.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isDrawHoleEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDrawHoleEnabled", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='setDrawHoleEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDrawHoleEnabled", "(Z)V", "GetSetDrawHoleEnabled_ZHandler")]
			set {
				if (id_setDrawHoleEnabled_Z == IntPtr.Zero)
					id_setDrawHoleEnabled_Z = JNIEnv.GetMethodID (class_ref, "setDrawHoleEnabled", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// value travels as a Java boolean.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDrawHoleEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawHoleEnabled", "(Z)V"), __args);
			}
		}

		static Delegate cb_getTransparentCircleRadius;
#pragma warning disable 0169
		static Delegate GetGetTransparentCircleRadiusHandler ()
		{
			if (cb_getTransparentCircleRadius == null)
				cb_getTransparentCircleRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTransparentCircleRadius);
			return cb_getTransparentCircleRadius;
		}

		static float n_GetTransparentCircleRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieChart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieChart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java reads the managed value, which reaches any override of TransparentCircleRadius.
			return __this.TransparentCircleRadius;
		}
#pragma warning restore 0169

		static Delegate cb_setTransparentCircleRadius_F;
#pragma warning disable 0169
		static Delegate GetSetTransparentCircleRadius_FHandler ()
		{
			if (cb_setTransparentCircleRadius_F == null)
				cb_setTransparentCircleRadius_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTransparentCircleRadius_F);
			return cb_setTransparentCircleRadius_F;
		}

		static void n_SetTransparentCircleRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Mikephil.Charting.Charts.PieChart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Charts.PieChart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TransparentCircleRadius = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTransparentCircleRadius;
		static IntPtr id_setTransparentCircleRadius_F;
		/// <summary>
		/// The getter returns Java's float as it is, and the setter sends value unchanged with no
		/// range check on this side.
		/// </summary>
		public virtual unsafe float TransparentCircleRadius {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getTransparentCircleRadius' and count(parameter)=0]"
			[Register ("getTransparentCircleRadius", "()F", "GetGetTransparentCircleRadiusHandler")]
			get {
				if (id_getTransparentCircleRadius == IntPtr.Zero)
					id_getTransparentCircleRadius = JNIEnv.GetMethodID (class_ref, "getTransparentCircleRadius", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getTransparentCircleRadius);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTransparentCircleRadius", "()F"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='setTransparentCircleRadius' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setTransparentCircleRadius", "(F)V", "GetSetTransparentCircleRadius_FHandler")]
			set {
				if (id_setTransparentCircleRadius_F == IntPtr.Zero)
					id_setTransparentCircleRadius_F = JNIEnv.GetMethodID (class_ref, "setTransparentCircleRadius", "(F)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTransparentCircleRadius_F, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTransparentCircleRadius", "(F)V"), __args);
			}
		}

		static IntPtr id_getRadius;
		/// <summary>
		/// Overrides the abstract Radius, reusing the GetGetRadiusHandler connector declared in
		/// PieRadarChartBase.
		/// </summary>
		public override unsafe float Radius {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getRadius' and count(parameter)=0]"
			[Register ("getRadius", "()F", "GetGetRadiusHandler")]
			get {
				// The id field belongs to PieChart, so the lookup uses PieChart's class_ref, not
				// the base's.
				if (id_getRadius == IntPtr.Zero)
					id_getRadius = JNIEnv.GetMethodID (class_ref, "getRadius", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getRadius);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRadius", "()F"));
			}
		}

		static IntPtr id_getRequiredBaseOffset;
		/// <summary>
		/// Implements the base's abstract offset, with the value coming straight from Java's
		/// getRequiredBaseOffset.
		/// </summary>
		protected override unsafe float RequiredBaseOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getRequiredBaseOffset' and count(parameter)=0]"
			[Register ("getRequiredBaseOffset", "()F", "GetGetRequiredBaseOffsetHandler")]
			get {
				if (id_getRequiredBaseOffset == IntPtr.Zero)
					id_getRequiredBaseOffset = JNIEnv.GetMethodID (class_ref, "getRequiredBaseOffset", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getRequiredBaseOffset);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequiredBaseOffset", "()F"));
			}
		}

		static IntPtr id_getRequiredBottomOffset;
		/// <summary>
		/// Same as RequiredBaseOffset, calling getRequiredBottomOffset instead.
		/// </summary>
		protected override unsafe float RequiredBottomOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getRequiredBottomOffset' and count(parameter)=0]"
			[Register ("getRequiredBottomOffset", "()F", "GetGetRequiredBottomOffsetHandler")]
			get {
				if (id_getRequiredBottomOffset == IntPtr.Zero)
					id_getRequiredBottomOffset = JNIEnv.GetMethodID (class_ref, "getRequiredBottomOffset", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getRequiredBottomOffset);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequiredBottomOffset", "()F"));
			}
		}

		static IntPtr id_getIndexForAngle_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getIndexForAngle' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getIndexForAngle", "(F)I", "GetGetIndexForAngle_FHandler")]
		public override unsafe int GetIndexForAngle (float p0)
		{
			// "(F)I" takes one float and returns an int.
			if (id_getIndexForAngle_F == IntPtr.Zero)
				id_getIndexForAngle_F = JNIEnv.GetMethodID (class_ref, "getIndexForAngle", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallIntMethod returns the Java int directly as the result.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getIndexForAngle_F, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIndexForAngle", "(F)I"), __args);
		}

		static IntPtr id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieChart']/method[@name='getMarkerPosition' and count(parameter)=2 and parameter[1][@type='com.github.mikephil.charting.data.Entry'] and parameter[2][@type='int']]"
		[Register ("getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F", "GetGetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_IHandler")]
		protected override unsafe float[] GetMarkerPosition (global::Com.Github.Mikephil.Charting.Data.Entry p0, int p1)
		{
			// The descriptor takes an Entry and an int and returns a float array ([F).
			if (id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I == IntPtr.Zero)
				id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I = JNIEnv.GetMethodID (class_ref, "getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F");
			// The entry goes as an object reference and p1 as a Java int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetArray copies the Java float array into a new managed float[], and
			// TransferLocalRef releases the returned local reference.
			if (GetType () == ThresholdType)
				return (float[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I, __args), JniHandleOwnership.TransferLocalRef, typeof (float));
			else
				return (float[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F"), __args), JniHandleOwnership.TransferLocalRef, typeof (float));
		}

	}
}
