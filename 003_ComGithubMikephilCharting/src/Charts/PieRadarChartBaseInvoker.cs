/*
 * Wraps a Java chart object whose Java class is abstract, so that an instance handed over from
 * Java has a concrete managed type. Each override follows one pattern: on first use it looks up
 * the Java method ID by name and JNI signature in the class reference and caches it in a static
 * field. It then calls that method on the wrapped Java handle and converts the result to a managed
 * value.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Charts
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']"
    [global::Android.Runtime.Register("com/github/mikephil/charting/charts/PieRadarChartBase", DoNotGenerateAcw=true)]
    internal class PieRadarChartBaseInvoker : global::Com.Github.Mikephil.Charting.Charts.PieRadarChartBase {

        /// <summary>
        /// The handle and ownership mode go straight to the base class, which decides from transfer
        /// whether this wrapper takes over the JNI reference.
        /// </summary>
        public PieRadarChartBaseInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Reports this invoker's own type, so base-class code that compares the runtime type
        /// against it treats this class as the plain wrapper.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (PieRadarChartBaseInvoker); }
        }

        /// <summary>
        /// IntPtr.Zero means the ID has not been looked up yet; once set, it is shared by every
        /// instance.
        /// </summary>
        static IntPtr id_getRadius;
        public override float Radius {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRadius' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getRadius", "()F", "GetGetRadiusHandler")]
            get {
                // "()F" means no arguments and a float return.
                if (id_getRadius == IntPtr.Zero)
                    id_getRadius = JNIEnv.GetMethodID (class_ref, "getRadius", "()F");
                // A virtual JNI call, so any Java subclass override of getRadius is the one that
                // runs.
                return JNIEnv.CallFloatMethod  (base.Handle, id_getRadius);
            }
        }

        static IntPtr id_getRequiredBaseOffset;
        protected override float RequiredBaseOffset {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRequiredBaseOffset' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getRequiredBaseOffset", "()F", "GetGetRequiredBaseOffsetHandler")]
            get {
                // The same lazy lookup as for getRadius.
                if (id_getRequiredBaseOffset == IntPtr.Zero)
                    id_getRequiredBaseOffset = JNIEnv.GetMethodID (class_ref, "getRequiredBaseOffset", "()F");
                return JNIEnv.CallFloatMethod  (base.Handle, id_getRequiredBaseOffset);
            }
        }

        static IntPtr id_getRequiredBottomOffset;
        protected override float RequiredBottomOffset {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getRequiredBottomOffset' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getRequiredBottomOffset", "()F", "GetGetRequiredBottomOffsetHandler")]
            get {
                // The same lazy lookup as for getRadius.
                if (id_getRequiredBottomOffset == IntPtr.Zero)
                    id_getRequiredBottomOffset = JNIEnv.GetMethodID (class_ref, "getRequiredBottomOffset", "()F");
                return JNIEnv.CallFloatMethod  (base.Handle, id_getRequiredBottomOffset);
            }
        }

        static IntPtr id_getIndexForAngle_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getIndexForAngle' and count(parameter)=1 and parameter[1][@type='float']]"
        [global::Android.Runtime.Register ("getIndexForAngle", "(F)I", "GetGetIndexForAngle_FHandler")]
        public override unsafe int GetIndexForAngle (float p0)
        {
            // "(F)I" means one float argument and an int return.
            if (id_getIndexForAngle_F == IntPtr.Zero)
                id_getIndexForAngle_F = JNIEnv.GetMethodID (class_ref, "getIndexForAngle", "(F)I");
            // The argument buffer lives on the stack, which is why the method is unsafe. It is
            // valid only until this method returns, which covers the synchronous call below.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallIntMethod  (base.Handle, id_getIndexForAngle_F, __args);
        }

        /// <summary>
        /// The field name encodes the Entry and int parameters so that it stays distinct from any
        /// other overload's cache.
        /// </summary>
        static IntPtr id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.charts']/class[@name='PieRadarChartBase']/method[@name='getMarkerPosition' and count(parameter)=2 and parameter[1][@type='com.github.mikephil.charting.data.Entry'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F", "GetGetMarkerPosition_Lcom_github_mikephil_charting_data_Entry_IHandler")]
        protected override unsafe float[] GetMarkerPosition (global::Com.Github.Mikephil.Charting.Data.Entry p0, int p1)
        {
            if (id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I == IntPtr.Zero)
                id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I = JNIEnv.GetMethodID (class_ref, "getMarkerPosition", "(Lcom/github/mikephil/charting/data/Entry;I)[F");
            JValue* __args = stackalloc JValue [2];
            // The Entry is passed to Java as an object reference.
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // The Java float[] arrives as a local reference. TransferLocalRef passes ownership of
            // that reference to GetArray, so it is released instead of piling up in the local
            // reference table.
            var __rm = (float[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (base.Handle, id_getMarkerPosition_Lcom_github_mikephil_charting_data_Entry_I, __args), JniHandleOwnership.TransferLocalRef, typeof (float));
            return __rm;
        }

    }

}
