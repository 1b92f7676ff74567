/*
 * Managed wrappers expose two Java chart-data classes to C# through JNI: an abstract base that
 * takes x-axis labels and data sets, and a bar-chart subclass of it. Each constructor that takes
 * arguments turns them into JNI local references, creates the Java object in two steps, binds it
 * to this wrapper with SetHandle, and frees the argument references in a finally block. The Java
 * class references and most method IDs are kept in static fields that are filled on first use. The
 * BarData properties call the Java getters and setters, and they use ThresholdType and
 * ThresholdClass to choose between a virtual and a nonvirtual call. The static n_ methods carry
 * calls from Java back into managed code for managed subclasses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Data
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']"
    [global::Android.Runtime.Register("com/github/mikephil/charting/data/BarLineScatterCandleData", DoNotGenerateAcw=true)]
    public abstract class BarLineScatterCandleData : ChartData
    {

        /// <summary>
        /// Wraps a Java object that already exists and creates nothing. Ownership of javaReference
        /// is handled by the base class as transfer directs. This is the path used when a Java
        /// reference must be turned into a managed peer.
        /// </summary>
        protected BarLineScatterCandleData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']/constructor[@name='BarLineScatterCandleData' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='java.util.List']]"
        [Register (".ctor", "([Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe BarLineScatterCandleData (string[] p0, IList p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java object was created first and this managed peer is
            // being attached to it. Building a second Java object here would leave two Java
            // objects for one wrapper, so the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            // Turns the C# string array into a new Java String[]. The result is a local reference,
            // and the finally block frees it.
            IntPtr native_argXVals = JNIEnv.NewArray (p0);
            // Wraps the untyped list as a java.util.List local reference for the data-sets
            // argument. It is freed in finally whether construction succeeds or throws.
            IntPtr native_argDataSets = JavaList.ToLocalJniHandle (p1);
            try {
                // The arguments go in a stack-allocated JValue block, in the order of the JNI
                // signature. Index 0 is the String[] and index 1 is the List, matching
                // "([Ljava/lang/String;Ljava/util/List;)V", which takes those two and returns
                // void.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                __args [1] = new JValue (native_argDataSets);
                // When the runtime type is a managed subclass, the Java object must be an instance
                // of that subclass's own Java class, so that Java calls to overridden methods come
                // back to managed code. StartCreateInstance(Type, ...) finds that class from the
                // type and matches the constructor by the signature string.
                if (GetType () != typeof (BarLineScatterCandleData)) {
                    // Creation happens in two steps. StartCreateInstance allocates the Java
                    // object, SetHandle binds it to this wrapper, and FinishCreateInstance runs
                    // the Java constructor. Binding first lets any virtual call made inside the
                    // Java constructor find this managed peer. TransferLocalRef hands the returned
                    // local reference to the wrapper to manage.
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;Ljava/util/List;)V", __args);
                    return;
                }

                // The constructor method ID is looked up once and kept in a static field. Zero
                // means no lookup has happened yet, so the first construction pays for GetMethodID
                // and later ones reuse the ID.
                if (id_ctor_arrayLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_Ljava_util_List_, __args);
            } finally {
                // A null p0 gives no Java array to copy from or free, so both steps are skipped.
                // Otherwise CopyArray writes the Java array's contents back into p0, so the
                // caller's array shows anything the Java constructor stored into it. The local
                // reference is then released.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_argXVals, p0);
                    JNIEnv.DeleteLocalRef (native_argXVals);
                }
                // Local references count against a bounded per-thread table. The list reference is
                // therefore released on every path, including when construction throws.
                JNIEnv.DeleteLocalRef (native_argDataSets);
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']/constructor[@name='BarLineScatterCandleData' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.util.List']]"
        [Register (".ctor", "(Ljava/util/List;Ljava/util/List;)V", "")]
        public unsafe BarLineScatterCandleData (IList<string> p0, IList p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same rule as the String[] overload: if Handle is already set, a peer is being
            // attached to an existing Java object and nothing is created.
            if (Handle != IntPtr.Zero)
                return;

            // Both arguments become java.util.List references, matching
            // "(Ljava/util/List;Ljava/util/List;)V". The labels are a typed string list here
            // rather than an array.
            IntPtr native_argXVals = JavaList<string>.ToLocalJniHandle (p0);
            IntPtr native_argDataSets = JavaList.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                __args [1] = new JValue (native_argDataSets);
                // The subclass branch works exactly as in the array overload, differing only in
                // the signature string passed to both creation calls.
                if (GetType () != typeof (BarLineScatterCandleData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_util_List_, __args);
            } finally {
                // Both list references are released on every path. List arguments have no
                // copy-back step, unlike the array overloads.
                JNIEnv.DeleteLocalRef (native_argXVals);
                JNIEnv.DeleteLocalRef (native_argDataSets);
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']/constructor[@name='BarLineScatterCandleData' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
        [Register (".ctor", "([Ljava/lang/String;)V", "")]
        public unsafe BarLineScatterCandleData (string[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // This one-argument form passes only the x-value labels, as a new Java String[] local
            // reference.
            IntPtr native_argXVals = JNIEnv.NewArray (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_argXVals);
                // A managed subclass again gets its own Java class, this time matched by the
                // "([Ljava/lang/String;)V" signature.
                if (GetType () != typeof (BarLineScatterCandleData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;)V", __args);
                    return;
                }

                if (id_ctor_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_, __args);
            } finally {
                // Same copy-back and release as in the two-argument array overload. A null p0
                // skips both.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_argXVals, p0);
                    JNIEnv.DeleteLocalRef (native_argXVals);
                }
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']/constructor[@name='BarLineScatterCandleData' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
        [Register (".ctor", "(Ljava/util/List;)V", "")]
        public unsafe BarLineScatterCandleData (IList<string> p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The label list is the only argument, so it is the only local reference the finally
            // block has to free.
            IntPtr native_argXVals = JavaList<string>.ToLocalJniHandle (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_argXVals);
                if (GetType () != typeof (BarLineScatterCandleData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_argXVals);
            }
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarLineScatterCandleData']/constructor[@name='BarLineScatterCandleData' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public BarLineScatterCandleData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The parameterless constructor has no arguments to convert, so there is no JValue
            // block and no finally. It still follows the same two-branch creation rule with the
            // "()V" signature.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (BarLineScatterCandleData)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The no-argument constructor ID is cached like the others and filled on first direct
            // construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Global reference to the Java class. JNIEnv.FindClass fills it the first time class_ref
        /// is read, and later reads reuse it. It is zero until then.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every read goes through FindClass with the cached handle passed by ref, so only the
        /// first read does a class lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/github/mikephil/charting/data/BarLineScatterCandleData", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class at which this wrapper's bindings stop. Members that compare
        /// GetType() with ThresholdType make nonvirtual calls on this class when the object is a
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (BarLineScatterCandleData); }
        }

        /// <summary>
        /// Constructor method IDs for this class, one per signature, each filled lazily by its own
        /// constructor. BarData declares fields with the same names, which hold IDs looked up on
        /// BarData's class instead.
        /// </summary>
        static IntPtr id_ctor_arrayLjava_lang_String_Ljava_util_List_;
        static IntPtr id_ctor_Ljava_util_List_Ljava_util_List_;
        static IntPtr id_ctor_arrayLjava_lang_String_;
        static IntPtr id_ctor_Ljava_util_List_;
        static IntPtr id_ctor;
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']"
    [global::Android.Runtime.Register("com/github/mikephil/charting/data/BarData", DoNotGenerateAcw=true)]
    public class BarData : global::Com.Github.Mikephil.Charting.Data.BarLineScatterCandleData {
        /// <summary>
        /// BarData's own class handle. It hides the base field of the same name, so each class
        /// caches its own Java class reference.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/github/mikephil/charting/data/BarData", ref java_class_handle);
            }
        }

        /// <summary>
        /// Overridden so that, for a BarData subclass, the nonvirtual calls in GroupSpace and
        /// IsGrouped go to BarData's Java implementation. For example, a managed class deriving
        /// from BarData has a GetType() that differs from typeof(BarData), so GroupSpace calls
        /// getGroupSpace nonvirtually on this class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (BarData); }
        }

        /// <summary>
        /// Attach-only constructor for BarData. It passes the existing reference and its ownership
        /// mode straight to the base, and no Java object is created.
        /// </summary>
        protected BarData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached method ID for the (List, List) constructor, looked up on BarData's class on first
        /// use.
        /// </summary>
        static IntPtr id_ctor_Ljava_util_List_Ljava_util_List_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.util.List']]"
        [Register (".ctor", "(Ljava/util/List;Ljava/util/List;)V", "")]
        public unsafe BarData (IList<string> p0, IList<BarDataSet> p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_argXVals = JavaList<string>.ToLocalJniHandle (p0);
            // The data sets are passed as a typed list of BarDataSet wrappers. The Java side
            // receives a java.util.List built from the Java objects behind those wrappers.
            IntPtr native_argDataSets = JavaList<BarDataSet>.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                __args [1] = new JValue (native_argDataSets);
                // For example, new BarData(labels, sets) has GetType() equal to typeof(BarData),
                // so it skips this block and uses class_ref with the cached ID. An instance of a
                // managed subclass takes this block instead.
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Ljava_util_List_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_argXVals);
                JNIEnv.DeleteLocalRef (native_argDataSets);
            }
        }

        static IntPtr id_ctor_arrayLjava_lang_String_Ljava_util_List_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='java.util.List']]"
        [Register (".ctor", "([Ljava/lang/String;Ljava/util/List;)V", "")]
        public unsafe BarData (string[] p0, IList<BarDataSet> p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_argXVals = JNIEnv.NewArray (p0);
            // This overload pairs a label array with the typed BarDataSet list, so the Java
            // signature starts with a String[] rather than a List.
            IntPtr native_argDataSets = JavaList<BarDataSet>.ToLocalJniHandle (p1);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                __args [1] = new JValue (native_argDataSets);
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_arrayLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_Ljava_util_List_, __args);
            } finally {
                // When p0 is not null, the Java array's contents are copied back into the caller's
                // array before release, as in the other array overloads.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_argXVals, p0);
                    JNIEnv.DeleteLocalRef (native_argXVals);
                }
                JNIEnv.DeleteLocalRef (native_argDataSets);
            }
        }

        /// <summary>
        /// Method ID for the constructor that takes a single BarDataSet instead of a list of them.
        /// </summary>
        static IntPtr id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_BarDataSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='com.github.mikephil.charting.data.BarDataSet']]"
        [Register (".ctor", "(Ljava/util/List;Lcom/github/mikephil/charting/data/BarDataSet;)V", "")]
        public unsafe BarData (IList<string> p0, BarDataSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_argXVals = JavaList<string>.ToLocalJniHandle (p0);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                // p1 is a wrapper object, so JValue takes its Java handle directly. No local
                // reference is created for it, and only the label list needs freeing in finally.
                __args [1] = new JValue (p1);
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;Lcom/github/mikephil/charting/data/BarDataSet;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;Lcom/github/mikephil/charting/data/BarDataSet;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_BarDataSet_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_BarDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;Lcom/github/mikephil/charting/data/BarDataSet;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_BarDataSet_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_Lcom_github_mikephil_charting_data_BarDataSet_, __args);
            } finally {
                // The only local reference made in this overload is the label list, so it is the
                // only one released.
                JNIEnv.DeleteLocalRef (native_argXVals);
            }
        }

        static IntPtr id_ctor_arrayLjava_lang_String_Lcom_github_mikephil_charting_data_BarDataSet_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=2 and parameter[1][@type='java.lang.String[]'] and parameter[2][@type='com.github.mikephil.charting.data.BarDataSet']]"
        [Register (".ctor", "([Ljava/lang/String;Lcom/github/mikephil/charting/data/BarDataSet;)V", "")]
        public unsafe BarData (string[] p0, BarDataSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_argXVals = JNIEnv.NewArray (p0);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_argXVals);
                // The data set is again passed through its wrapper's handle, alongside a newly
                // created String[] for the labels.
                __args [1] = new JValue (p1);
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;Lcom/github/mikephil/charting/data/BarDataSet;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;Lcom/github/mikephil/charting/data/BarDataSet;)V", __args);
                    return;
                }

                if (id_ctor_arrayLjava_lang_String_Lcom_github_mikephil_charting_data_BarDataSet_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_Lcom_github_mikephil_charting_data_BarDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;Lcom/github/mikephil/charting/data/BarDataSet;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_Lcom_github_mikephil_charting_data_BarDataSet_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_Lcom_github_mikephil_charting_data_BarDataSet_, __args);
            } finally {
                // Copy-back and release apply only to the label array. The data-set handle belongs
                // to its wrapper and is not deleted here.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_argXVals, p0);
                    JNIEnv.DeleteLocalRef (native_argXVals);
                }
            }
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public BarData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // A subclass instance is created through its own Java class with "()V". A plain
            // BarData uses the cached no-argument ID.
            if (GetType () != typeof (BarData)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        static IntPtr id_ctor_Ljava_util_List_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
        [Register (".ctor", "(Ljava/util/List;)V", "")]
        public unsafe BarData (IList<string> p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Single-argument list form: the label list is the only local reference and is freed
            // in finally.
            IntPtr native_argXVals = JavaList<string>.ToLocalJniHandle (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_argXVals);
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/List;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/List;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_util_List_ == IntPtr.Zero)
                    id_ctor_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/List;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_List_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_List_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_argXVals);
            }
        }

        static IntPtr id_ctor_arrayLjava_lang_String_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/constructor[@name='BarData' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
        [Register (".ctor", "([Ljava/lang/String;)V", "")]
        public unsafe BarData (string[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Single-argument array form. Its finally block copies back and frees only when p0 is
            // not null.
            IntPtr native_argXVals = JNIEnv.NewArray (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_argXVals);
                if (GetType () != typeof (BarData)) {
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;)V", __args);
                    return;
                }

                if (id_ctor_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;)V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_, __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_, __args);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_argXVals, p0);
                    JNIEnv.DeleteLocalRef (native_argXVals);
                }
            }
        }


        /// <summary>
        /// Cached delegate for calls of getGroupSpace from Java into managed code. It is created on
        /// the first request and reused after that.
        /// </summary>
        static Delegate cb_getGroupSpace;
        #pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the GroupSpace getter. The runtime calls it when
        /// registering native methods for a managed subclass's Java class, so that Java calls to
        /// getGroupSpace reach n_GetGroupSpace.
        /// </summary>
        static Delegate GetGetGroupSpaceHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the static method so that managed exceptions
            // are handled at the JNI boundary instead of unwinding through Java frames.
            if (cb_getGroupSpace == null)
                cb_getGroupSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetGroupSpace);
            return cb_getGroupSpace;
        }

        /// <summary>
        /// Entry point from Java. It finds or creates the managed peer for native__this and returns
        /// that peer's GroupSpace, so a C# override of the property answers Java callers.
        /// </summary>
        static float n_GetGroupSpace (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the JNI call frame, and the
            // wrapper must not free it.
            BarData __this = global::Java.Lang.Object.GetObject<BarData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GroupSpace;
        }
        #pragma warning restore 0169

        static Delegate cb_setGroupSpace_F;
        #pragma warning disable 0169
        /// <summary>
        /// Supplies the setter's delegate to the runtime, named by the Register attribute on the
        /// GroupSpace setter. It is built once and cached.
        /// </summary>
        static Delegate GetSetGroupSpace_FHandler ()
        {
            if (cb_setGroupSpace_F == null)
                cb_setGroupSpace_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetGroupSpace_F);
            return cb_setGroupSpace_F;
        }

        /// <summary>
        /// Entry point from Java for setGroupSpace. It looks up the managed peer and assigns the
        /// float Java passed in, so a C# override of the setter runs.
        /// </summary>
        static void n_SetGroupSpace_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            BarData __this = global::Java.Lang.Object.GetObject<BarData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.GroupSpace = p0;
        }
        #pragma warning restore 0169

        /// <summary>
        /// Method IDs for the getter and setter, each looked up on BarData's class on first use.
        /// </summary>
        static IntPtr id_getGroupSpace;
        static IntPtr id_setGroupSpace_F;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/method[@name='getGroupSpace' and count(parameter)=0]"
        public virtual unsafe float GroupSpace {
            // For a plain BarData, the getter makes a virtual call through the cached ID. For a
            // subclass, a virtual call would reach the subclass's Java method, which calls
            // n_GetGroupSpace, which reads this property again. A C# override that calls
            // base.GroupSpace would then loop, so the nonvirtual call on ThresholdClass runs
            // BarData's Java code instead.
            [Register ("getGroupSpace", "()F", "GetGetGroupSpaceHandler")]
            get {
                if (id_getGroupSpace == IntPtr.Zero)
                    id_getGroupSpace = JNIEnv.GetMethodID (class_ref, "getGroupSpace", "()F");
                // The nonvirtual path looks up its method ID on ThresholdClass at every call
                // rather than using the cached field.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallFloatMethod  (Handle, id_getGroupSpace);
                else
                    return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupSpace", "()F"));
            }
            // "(F)V" takes one Java float and returns nothing. The value travels in a one-element
            // JValue block.
            [Register ("setGroupSpace", "(F)V", "GetSetGroupSpace_FHandler")]
            set {
                if (id_setGroupSpace_F == IntPtr.Zero)
                    id_setGroupSpace_F = JNIEnv.GetMethodID (class_ref, "setGroupSpace", "(F)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // The same dispatch rule as the getter applies. An exact BarData gets a virtual
                // call, and a subclass gets a nonvirtual call on ThresholdClass, so
                // base.GroupSpace assignments from an override do not recurse.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setGroupSpace_F, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupSpace", "(F)V"), __args);
            }
        }

        static Delegate cb_isGrouped;
        #pragma warning disable 0169
        /// <summary>
        /// Supplies the isGrouped delegate named by the Register attribute on IsGrouped. It is
        /// created once and reused.
        /// </summary>
        static Delegate GetIsGroupedHandler ()
        {
            if (cb_isGrouped == null)
                cb_isGrouped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGrouped);
            return cb_isGrouped;
        }

        /// <summary>
        /// Java calls this for a managed subclass. It looks up the peer without taking ownership of
        /// native__this and returns its IsGrouped, so an override decides the result.
        /// </summary>
        static bool n_IsGrouped (IntPtr jnienv, IntPtr native__this)
        {
            BarData __this = global::Java.Lang.Object.GetObject<BarData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsGrouped;
        }
        #pragma warning restore 0169

        /// <summary>
        /// Method ID for isGrouped, cached on first read of the property.
        /// </summary>
        static IntPtr id_isGrouped;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.mikephil.charting.data']/class[@name='BarData']/method[@name='isGrouped' and count(parameter)=0]"
        public virtual unsafe bool IsGrouped {
            // "()Z" returns a Java boolean, which JNI maps to bool. Dispatch follows the same
            // threshold rule as GroupSpace, so a subclass override calling base.IsGrouped reaches
            // BarData's Java method rather than itself.
            [Register ("isGrouped", "()Z", "GetIsGroupedHandler")]
            get {
                if (id_isGrouped == IntPtr.Zero)
                    id_isGrouped = JNIEnv.GetMethodID (class_ref, "isGrouped", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod  (Handle, id_isGrouped);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGrouped", "()Z"));
            }
        }

    }
}
