/*
 * Wraps a Java object that holds a float value, an int index and a DataSet reference, exposed as
 * Val, DataSetIndex and DataSet. The constructor passes all three to the Java constructor in that
 * order. Afterwards each property reads or writes the matching Java field through JNI, using a
 * field ID that is looked up once and cached. The DataSet property passes an object reference
 * across through a local reference that is released after use, while the two primitive fields are
 * read and written by value.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Github.Mikephil.Charting.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelInfo']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/SelInfo", DoNotGenerateAcw=true)]
	public class SelInfo : global::Java.Lang.Object {
		/// <summary>
		/// Zero until the first property access resolves it; each field ID serves both the getter
		/// and the setter of its property.
		/// </summary>
		static IntPtr dataSet_jfieldId;
		static IntPtr dataSetIndex_jfieldId;
		static IntPtr val_jfieldId;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/SelInfo", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SelInfo); }
		}

		protected SelInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_FILcom_github_mikephil_charting_data_DataSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelInfo']/constructor[@name='SelInfo' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='int'] and parameter[3][@type='com.github.mikephil.charting.data.DataSet']]"
		[Register (".ctor", "(FILcom/github/mikephil/charting/data/DataSet;)V", "")]
		public unsafe SelInfo (float p0, int p1, global::Com.Github.Mikephil.Charting.Data.DataSet p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The DataSet wrapper is passed as its Java object reference in the third slot,
			// matching the DataSet part of the signature.
			__args [2] = new JValue (p2);
			// Subclasses create their own Java peer type by signature; only SelInfo itself uses
			// the cached constructor method ID below.
			if (GetType () != typeof (SelInfo)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(FILcom/github/mikephil/charting/data/DataSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(FILcom/github/mikephil/charting/data/DataSet;)V", __args);
				return;
			}

			if (id_ctor_FILcom_github_mikephil_charting_data_DataSet_ == IntPtr.Zero)
				id_ctor_FILcom_github_mikephil_charting_data_DataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(FILcom/github/mikephil/charting/data/DataSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_FILcom_github_mikephil_charting_data_DataSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FILcom_github_mikephil_charting_data_DataSet_, __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelInfo']/field[@name='dataSet']"
		[Register ("dataSet")]
		public global::Com.Github.Mikephil.Charting.Data.DataSet DataSet
		{
			get {
				if (dataSet_jfieldId == IntPtr.Zero)
					dataSet_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSet", "Lcom/github/mikephil/charting/data/DataSet;");
				// TransferLocalRef lets GetObject take over the local reference from
				// GetObjectField, so the caller does not free it.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Mikephil.Charting.Data.DataSet> (JNIEnv.GetObjectField (Handle, dataSet_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (dataSet_jfieldId == IntPtr.Zero)
					dataSet_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSet", "Lcom/github/mikephil/charting/data/DataSet;");
				// A temporary local reference is made for the value and deleted in finally, so it
				// does not pile up in the local reference table even if SetField throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, dataSet_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelInfo']/field[@name='dataSetIndex']"
		[Register ("dataSetIndex")]
		public int DataSetIndex
		{
			get {
				if (dataSetIndex_jfieldId == IntPtr.Zero)
					dataSetIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSetIndex", "I");
				// Reads the Java int on every access with nothing cached, so a change made on the
				// Java side shows up at once.
				return JNIEnv.GetIntField (Handle, dataSetIndex_jfieldId);
			}
			set {
				if (dataSetIndex_jfieldId == IntPtr.Zero)
					dataSetIndex_jfieldId = JNIEnv.GetFieldID (class_ref, "dataSetIndex", "I");
				JNIEnv.SetField (Handle, dataSetIndex_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelInfo']/field[@name='val']"
		[Register ("val")]
		public float Val
		{
			get {
				if (val_jfieldId == IntPtr.Zero)
					val_jfieldId = JNIEnv.GetFieldID (class_ref, "val", "F");
				return JNIEnv.GetFloatField (Handle, val_jfieldId);
			}
			set {
				if (val_jfieldId == IntPtr.Zero)
					val_jfieldId = JNIEnv.GetFieldID (class_ref, "val", "F");
				// Writes the float straight into the Java object; a later Val read returns the
				// same value unless Java code changes it first.
				JNIEnv.SetField (Handle, val_jfieldId, value);
			}
		}

	}
}
