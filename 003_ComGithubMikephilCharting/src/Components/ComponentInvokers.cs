/*
 * Lets managed code use Java objects of the charting library's abstract AxisBase and ComponentBase
 * classes when no more specific managed wrapper is bound. Each wrapper is built from an existing
 * JNI handle and passes the handle's ownership mode straight to its base class.
 */
namespace Com.Github.Mikephil.Charting.Components {
    [Android.Runtime.RegisterAttribute("com/github/mikephil/charting/components/AxisBase", DoNotGenerateAcw = true)]
    internal class AxisBaseInvoker : AxisBase {
        /// <summary>
        /// JNI method ID for getLongestLabel, looked up on the first read of LongestLabel and then
        /// shared by all instances.
        /// </summary>
        static nint id_getLongestLabel;

        public AxisBaseInvoker (nint handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// The binding base class uses this type to choose how its calls into Java are dispatched.
        /// </summary>
        protected override System.Type ThresholdType {
            get {
                return typeof (AxisBaseInvoker);
            }
        }

        public override string LongestLabel {
            [Android.Runtime.RegisterAttribute("getLongestLabel", "()Ljava/lang/String;", "GetGetLongestLabelHandler")]
            get {
                if (id_getLongestLabel == System.IntPtr.Zero)
                    id_getLongestLabel = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getLongestLabel", "()Ljava/lang/String;");
                // The Java getter is called virtually, so any override in the Java subclass runs.
                // TransferLocalRef lets the returned local reference be released once the managed
                // string is made.
                return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getLongestLabel), Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}

namespace Com.Github.Mikephil.Charting.Components {
    [Android.Runtime.RegisterAttribute("com/github/mikephil/charting/components/ComponentBase", DoNotGenerateAcw = true)]
    internal class ComponentBaseInvoker : ComponentBase {
        public ComponentBaseInvoker (nint handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        protected override System.Type ThresholdType {
            get {
                return typeof (ComponentBaseInvoker);
            }
        }
    }
}
