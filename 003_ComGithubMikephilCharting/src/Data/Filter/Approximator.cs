/*
 * Exposes a Java approximator class and its nested enum to C# through JNI, so managed code can
 * construct it, configure it with a type, tolerance and ratios, and filter lists of `Entry`
 * points. Each public method looks up and caches its Java method ID, packs its arguments into a
 * `JValue` array and calls into Java. The call is virtual when the object is exactly
 * `Approximator`, and nonvirtual for managed subclasses. For the reverse direction, Java calls the
 * static `n_*` callbacks, which are reached through delegates cached by the `Get*Handler` methods,
 * and these forward to the virtual C# methods so overrides run. All class handles, method IDs and
 * delegates are static caches filled lazily on first use and shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Com.Github.Mikephil.Charting.Data;

namespace Com.Github.Mikephil.Charting.Data.Filter
{
    /// <summary>
    /// `DoNotGenerateAcw` tells the runtime that this Java class already exists, so it binds to
    /// that class instead of creating a Java peer for this type; the second string in each member's
    /// `Register` names the handler Java uses to reach an override.
    /// </summary>
    [Register("com/github/mikephil/charting/data/filter/Approximator", DoNotGenerateAcw = true)]
    public class Approximator : Java.Lang.Object
    {
        /// <summary>
        /// Holds the Java class reference that `JNIEnv.FindClass` fills through the `ref` argument
        /// on the first `class_ref` read; later reads reuse it instead of searching again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Cached ID of the no-argument Java constructor; it stays zero until the first direct
        /// `Approximator` construction and is only used on that path.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_ctor_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D;
        /// <summary>
        /// Each `cb_*` field caches the delegate built around the matching `n_*` callback, so the
        /// native wrapper is created once per method rather than on every registration request.
        /// </summary>
        static Delegate cb_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        /// <summary>
        /// Each `id_*` field caches the Java method ID for one signature; zero means it has not
        /// been looked up yet, and the lookup runs again only in that state.
        /// </summary>
        static IntPtr id_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static Delegate cb_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static IntPtr id_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static Delegate cb_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static IntPtr id_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static Delegate cb_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static IntPtr id_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        static Delegate cb_filter_Ljava_util_List_;
        static IntPtr id_filter_Ljava_util_List_;
        static Delegate cb_filter_Ljava_util_List_D;
        static IntPtr id_filter_Ljava_util_List_D;
        static Delegate cb_setRatios_FF;
        static IntPtr id_setRatios_FF;
        static Delegate cb_setTolerance_D;
        static IntPtr id_setTolerance_D;
        static Delegate cb_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_;
        static IntPtr id_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_;
        static Delegate cb_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D;
        static IntPtr id_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D;

        /// <summary>
        /// Resolves the Java class on demand through the cached handle; constructors, method
        /// lookups and `ThresholdClass` all go through this property.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/github/mikephil/charting/data/filter/Approximator", ref java_class_handle); }
        }

        /// <summary>
        /// Names the Java class whose implementation a nonvirtual call targets when the runtime
        /// type is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared against `GetType()` in every method to choose between virtual and nonvirtual
        /// dispatch; only an exact `Approximator` matches.
        /// </summary>
        protected override System.Type ThresholdType
        {
            get { return typeof(Approximator); }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; `transfer` says whether the wrapper
        /// takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected Approximator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Starts with a zero handle and creates the Java object in the body, so the base
        /// constructor does not allocate anything.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public Approximator()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means the runtime attached this wrapper to an existing Java
            // object during construction, so creating a second one would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the instance is created from the subclass's own Java peer
            // class, found through `GetType()` and the signature string, so Java calls on it can
            // reach the C# overrides.
            if (GetType() != typeof(Approximator))
            {
                // Creation is split in two: `StartCreateInstance` produces the object and
                // `SetHandle` registers it as this wrapper's peer before `FinishCreateInstance`
                // runs the Java constructor, so any callback during construction already finds the
                // managed object.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The direct path uses the cached constructor ID on the known Java class, and performs
            // the lookup only on the first construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        /// <summary>
        /// Creates the Java object and passes the enum constant and the double straight to the Java
        /// constructor; what they configure is decided on the Java side.
        /// </summary>
        [Register(".ctor", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V", "")]
        public Approximator(Approximator.ApproximatorType p0, double p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the default constructor: a wrapper already bound to a Java object
            // must not create another.
            if (Handle != IntPtr.Zero)
                return;

            // The arguments are packed before the branch because both the subclass and the direct
            // creation path pass the same array.
            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // Subclass path: the constructor is found by signature on the subclass's Java peer,
            // mirroring the default constructor.
            if (GetType() != typeof(Approximator))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V", args);
                return;
            }

            // Direct path: this signature's constructor ID is cached separately from the
            // no-argument one, because each signature has its own ID.
            if (id_ctor_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D == IntPtr.Zero)
                id_ctor_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D, args);
        }

        /// <summary>
        /// Returned to the runtime through the handler name in `CalcAngle`'s `Register` attribute
        /// when a managed subclass overrides it; the delegate is built once and reused for later
        /// registrations.
        /// </summary>
        static Delegate GetCalcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler()
        {
            if (cb_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == null)
                cb_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, double>(n_CalcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_));
            return cb_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        }

        /// <summary>
        /// Entry point Java calls for an overridden `calcAngle`: it maps the raw `this` and
        /// argument handles to managed wrappers without taking ownership, because the references
        /// belong to the caller's JNI frame, then dispatches virtually so the override runs.
        /// </summary>
        static double n_CalcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Entry first = Java.Lang.Object.GetObject<Entry>(native_p0, JniHandleOwnership.DoNotTransfer);
            Entry second = Java.Lang.Object.GetObject<Entry>(native_p1, JniHandleOwnership.DoNotTransfer);
            return self.CalcAngle(first, second);
        }

        /// <summary>
        /// Returns the double computed by the Java `calcAngle` for the two entries; the C# side
        /// only marshals the arguments and the result.
        /// </summary>
        [Register("calcAngle", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D", "GetCalcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler")]
        public virtual double CalcAngle(Entry p0, Entry p1)
        {
            // The ID is looked up on `class_ref` once and kept for every later call on any
            // instance.
            if (id_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == IntPtr.Zero)
                id_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNIEnv.GetMethodID(class_ref, "calcAngle", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D");

            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // For an exact `Approximator` a normal virtual Java call is made. For example, if a
            // subclass overrides `CalcAngle` and calls `base.CalcAngle(a, b)`, `GetType()` is the
            // subclass, so the nonvirtual branch runs. A virtual call there would route back
            // through `n_CalcAngle` into the override and recurse without end.
            if (GetType() == ThresholdType)
                return JNIEnv.CallDoubleMethod(Handle, id_calcAngle_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_, args);
            // The nonvirtual call forces the Java implementation declared on `ThresholdClass`;
            // this branch looks up the method ID again on every call instead of using the cached
            // field.
            return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "calcAngle", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D"), args);
        }

        /// <summary>
        /// Provides the cached callback delegate for subclasses overriding `CalcAngleBetweenLines`;
        /// it takes six pointers, the JNI environment, `this` and four entries.
        /// </summary>
        static Delegate GetCalcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler()
        {
            if (cb_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == null)
                cb_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, double>(n_CalcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_));
            return cb_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        }

        /// <summary>
        /// Wraps the four Java entry handles in order and forwards them unchanged; the argument
        /// order Java used is the order the override receives.
        /// </summary>
        static double n_CalcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Entry start1 = Java.Lang.Object.GetObject<Entry>(native_p0, JniHandleOwnership.DoNotTransfer);
            Entry end1 = Java.Lang.Object.GetObject<Entry>(native_p1, JniHandleOwnership.DoNotTransfer);
            Entry start2 = Java.Lang.Object.GetObject<Entry>(native_p2, JniHandleOwnership.DoNotTransfer);
            Entry end2 = Java.Lang.Object.GetObject<Entry>(native_p3, JniHandleOwnership.DoNotTransfer);
            return self.CalcAngleBetweenLines(start1, end1, start2, end2);
        }

        /// <summary>
        /// Forwards four entries to the Java `calcAngleBetweenLines` and returns its double; the
        /// positions of `p0` to `p3` must match the Java signature, since JNI passes them by
        /// position only.
        /// </summary>
        [Register("calcAngleBetweenLines", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D", "GetCalcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler")]
        public virtual double CalcAngleBetweenLines(Entry p0, Entry p1, Entry p2, Entry p3)
        {
            if (id_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == IntPtr.Zero)
                id_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNIEnv.GetMethodID(class_ref, "calcAngleBetweenLines", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D");

            // The array length and slot order mirror the four `Entry` parameters in the signature
            // string; a mismatch would pass wrong values to Java.
            JValue[] args = new JValue[4];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);
            args[3] = new JValue(p3);

            // Same dispatch rule as `CalcAngle`: virtual for exact `Approximator`, nonvirtual
            // toward the Java class for subclasses so that base calls do not loop back into
            // overrides.
            if (GetType() == ThresholdType)
                return JNIEnv.CallDoubleMethod(Handle, id_calcAngleBetweenLines_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_, args);
            return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "calcAngleBetweenLines", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D"), args);
        }

        /// <summary>
        /// Builds the delegate for `calcAngleWithRatios` overrides once; its shape of four pointers
        /// returning a double matches the two-entry Java signature.
        /// </summary>
        static Delegate GetCalcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler()
        {
            if (cb_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == null)
                cb_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, double>(n_CalcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_));
            return cb_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        }

        /// <summary>
        /// Mirrors `n_CalcAngle`, but dispatches to `CalcAngleWithRatios`, so an override of this
        /// method receives the Java call.
        /// </summary>
        static double n_CalcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Entry first = Java.Lang.Object.GetObject<Entry>(native_p0, JniHandleOwnership.DoNotTransfer);
            Entry second = Java.Lang.Object.GetObject<Entry>(native_p1, JniHandleOwnership.DoNotTransfer);
            return self.CalcAngleWithRatios(first, second);
        }

        /// <summary>
        /// Returns the Java `calcAngleWithRatios` result for the two entries; the bridge passes
        /// nothing besides those entries, so any further input comes from the Java object's own
        /// state.
        /// </summary>
        [Register("calcAngleWithRatios", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D", "GetCalcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler")]
        public virtual double CalcAngleWithRatios(Entry p0, Entry p1)
        {
            if (id_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == IntPtr.Zero)
                id_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNIEnv.GetMethodID(class_ref, "calcAngleWithRatios", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D");

            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // The dispatch choice follows the rule used throughout: virtual call for the exact
            // type, nonvirtual Java base call for subclasses.
            if (GetType() == ThresholdType)
                return JNIEnv.CallDoubleMethod(Handle, id_calcAngleWithRatios_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_, args);
            return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "calcAngleWithRatios", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D"), args);
        }

        /// <summary>
        /// Builds the delegate for `calcPointToLineDistance` overrides once; the delegate takes
        /// five pointers, for the environment, `this` and three entries.
        /// </summary>
        static Delegate GetCalcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler()
        {
            if (cb_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == null)
                cb_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, double>(n_CalcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_));
            return cb_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_;
        }

        /// <summary>
        /// Wraps the three handles in the order Java passed them, as two line entries followed by a
        /// point entry per the local names, and forwards them to the virtual method.
        /// </summary>
        static double n_CalcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Entry lineStart = Java.Lang.Object.GetObject<Entry>(native_p0, JniHandleOwnership.DoNotTransfer);
            Entry lineEnd = Java.Lang.Object.GetObject<Entry>(native_p1, JniHandleOwnership.DoNotTransfer);
            Entry point = Java.Lang.Object.GetObject<Entry>(native_p2, JniHandleOwnership.DoNotTransfer);
            return self.CalcPointToLineDistance(lineStart, lineEnd, point);
        }

        /// <summary>
        /// Sends three entries to the Java `calcPointToLineDistance` and returns its double
        /// unchanged.
        /// </summary>
        [Register("calcPointToLineDistance", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D", "GetCalcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Handler")]
        public virtual double CalcPointToLineDistance(Entry p0, Entry p1, Entry p2)
        {
            if (id_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ == IntPtr.Zero)
                id_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_ = JNIEnv.GetMethodID(class_ref, "calcPointToLineDistance", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D");

            // Slot order must follow the signature; swapping slots would still type-check because
            // all three are `Entry`, yet Java would receive different arguments.
            JValue[] args = new JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);

            if (GetType() == ThresholdType)
                return JNIEnv.CallDoubleMethod(Handle, id_calcPointToLineDistance_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_Lcom_github_mikephil_charting_data_Entry_, args);
            return JNIEnv.CallNonvirtualDoubleMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "calcPointToLineDistance", "(Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;Lcom/github/mikephil/charting/data/Entry;)D"), args);
        }

        /// <summary>
        /// Returns the cached delegate for overrides of the one-argument `Filter`; the delegate
        /// returns an `IntPtr` because the result goes back to Java as a list handle.
        /// </summary>
        static Delegate GetFilter_Ljava_util_List_Handler()
        {
            if (cb_filter_Ljava_util_List_ == null)
                cb_filter_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Filter_Ljava_util_List_));
            return cb_filter_Ljava_util_List_;
        }

        /// <summary>
        /// Callback for Java calls to an overridden `filter(List)`.
        /// </summary>
        static IntPtr n_Filter_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java list is wrapped without taking its reference, since Java still
            // owns it for the duration of the call.
            IList<Entry> points = JavaList<Entry>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result is converted into a new local Java list reference, which becomes
            // the return value seen by the Java caller.
            return JavaList<Entry>.ToLocalJniHandle(self.Filter(points));
        }

        /// <summary>
        /// Passes the points to the Java `filter` and returns its result as a managed list backed
        /// by the returned Java list.
        /// </summary>
        [Register("filter", "(Ljava/util/List;)Ljava/util/List;", "GetFilter_Ljava_util_List_Handler")]
        public virtual IList<Entry> Filter(IList<Entry> p0)
        {
            if (id_filter_Ljava_util_List_ == IntPtr.Zero)
                id_filter_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "filter", "(Ljava/util/List;)Ljava/util/List;");

            // Converts the managed list into a local Java list reference; `JNIEnv.DeleteLocalRef`
            // in the `finally` block releases it even if the Java call throws.
            IntPtr native_p0 = JavaList<Entry>.ToLocalJniHandle(p0);
            try
            {
                JValue[] args = new JValue[1];
                args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    return JavaList<Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_filter_Ljava_util_List_, args), JniHandleOwnership.TransferLocalRef);
                return JavaList<Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "filter", "(Ljava/util/List;)Ljava/util/List;"), args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases only the argument list's local reference; the result wrapper still
                // holds its own reference.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Returns the cached delegate for overrides of the two-argument `Filter`; its extra double
        /// parameter carries the tolerance-like value straight through from Java.
        /// </summary>
        static Delegate GetFilter_Ljava_util_List_DHandler()
        {
            if (cb_filter_Ljava_util_List_D == null)
                cb_filter_Ljava_util_List_D = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, double, IntPtr>(n_Filter_Ljava_util_List_D));
            return cb_filter_Ljava_util_List_D;
        }

        /// <summary>
        /// Callback for Java calls to an overridden `filter(List, double)`; the double needs no
        /// conversion and is passed on as is.
        /// </summary>
        static IntPtr n_Filter_Ljava_util_List_D(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<Entry> points = JavaList<Entry>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            return JavaList<Entry>.ToLocalJniHandle(self.Filter(points, p1));
        }

        /// <summary>
        /// Passes the points and the double to the Java `filter` overload; its JNI signature
        /// differs from the one-argument version only by the trailing `D`, so each has its own
        /// cached ID.
        /// </summary>
        [Register("filter", "(Ljava/util/List;D)Ljava/util/List;", "GetFilter_Ljava_util_List_DHandler")]
        public virtual IList<Entry> Filter(IList<Entry> p0, double p1)
        {
            if (id_filter_Ljava_util_List_D == IntPtr.Zero)
                id_filter_Ljava_util_List_D = JNIEnv.GetMethodID(class_ref, "filter", "(Ljava/util/List;D)Ljava/util/List;");

            // The managed list becomes a local Java reference that the `finally` block always
            // frees, whichever dispatch branch runs.
            IntPtr native_p0 = JavaList<Entry>.ToLocalJniHandle(p0);
            try
            {
                JValue[] args = new JValue[2];
                args[0] = new JValue(native_p0);
                args[1] = new JValue(p1);

                // As in the one-argument overload, the result reference is transferred to the new
                // wrapper.
                if (GetType() == ThresholdType)
                    return JavaList<Entry>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_filter_Ljava_util_List_D, args), JniHandleOwnership.TransferLocalRef);
                return JavaList<Entry>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "filter", "(Ljava/util/List;D)Ljava/util/List;"), args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Returns the cached delegate for `setRatios` overrides; its `Action` shape reflects the
        /// Java method's void return.
        /// </summary>
        static Delegate GetSetRatios_FFHandler()
        {
            if (cb_setRatios_FF == null)
                cb_setRatios_FF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float>(n_SetRatios_FF));
            return cb_setRatios_FF;
        }

        /// <summary>
        /// Forwards the two floats from Java to the virtual `SetRatios`, so an override receives
        /// them.
        /// </summary>
        static void n_SetRatios_FF(IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetRatios(p0, p1);
        }

        /// <summary>
        /// Passes two floats to the Java `setRatios`, which returns nothing; the order of `p0` and
        /// `p1` is the order Java receives.
        /// </summary>
        [Register("setRatios", "(FF)V", "GetSetRatios_FFHandler")]
        public virtual void SetRatios(float p0, float p1)
        {
            if (id_setRatios_FF == IntPtr.Zero)
                id_setRatios_FF = JNIEnv.GetMethodID(class_ref, "setRatios", "(FF)V");

            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // Void calls use the same dispatch rule as the value-returning ones, choosing between
            // `CallVoidMethod` and `CallNonvirtualVoidMethod`.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setRatios_FF, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRatios", "(FF)V"), args);
        }

        /// <summary>
        /// Returns the cached delegate for `setTolerance` overrides.
        /// </summary>
        static Delegate GetSetTolerance_DHandler()
        {
            if (cb_setTolerance_D == null)
                cb_setTolerance_D = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, double>(n_SetTolerance_D));
            return cb_setTolerance_D;
        }

        /// <summary>
        /// Forwards the double from Java to the virtual `SetTolerance`.
        /// </summary>
        static void n_SetTolerance_D(IntPtr jnienv, IntPtr native__this, double p0)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetTolerance(p0);
        }

        /// <summary>
        /// Stores nothing on the C# side; the value goes to the Java object's `setTolerance`, so
        /// any later Java call on the same object sees it.
        /// </summary>
        [Register("setTolerance", "(D)V", "GetSetTolerance_DHandler")]
        public virtual void SetTolerance(double p0)
        {
            if (id_setTolerance_D == IntPtr.Zero)
                id_setTolerance_D = JNIEnv.GetMethodID(class_ref, "setTolerance", "(D)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setTolerance_D, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTolerance", "(D)V"), args);
        }

        /// <summary>
        /// Returns the cached delegate for `setType` overrides.
        /// </summary>
        static Delegate GetSetType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_Handler()
        {
            if (cb_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_ == null)
                cb_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_));
            return cb_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_;
        }

        /// <summary>
        /// Callback for overridden `setType`: the enum argument arrives as a handle and is wrapped
        /// without taking ownership.
        /// </summary>
        static void n_SetType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Approximator.ApproximatorType type = Java.Lang.Object.GetObject<Approximator.ApproximatorType>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.SetType(type);
        }

        /// <summary>
        /// Passes an `ApproximatorType` constant to the Java `setType`; the wrapper's JNI handle is
        /// what reaches Java.
        /// </summary>
        [Register("setType", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;)V", "GetSetType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_Handler")]
        public virtual void SetType(Approximator.ApproximatorType p0)
        {
            if (id_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_ == IntPtr.Zero)
                id_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_ = JNIEnv.GetMethodID(class_ref, "setType", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;)V");

            JValue[] args = new JValue[1];
            args[0] = new JValue(p0);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setType_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setType", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;)V"), args);
        }

        /// <summary>
        /// Returns the cached delegate for `setup` overrides, shaped for an enum handle followed by
        /// a double.
        /// </summary>
        static Delegate GetSetup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_DHandler()
        {
            if (cb_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D == null)
                cb_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, double>(n_Setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D));
            return cb_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D;
        }

        /// <summary>
        /// Wraps the enum handle without taking ownership and forwards it with the double to the
        /// virtual `Setup`.
        /// </summary>
        static void n_Setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
        {
            Approximator self = Java.Lang.Object.GetObject<Approximator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Approximator.ApproximatorType type = Java.Lang.Object.GetObject<Approximator.ApproximatorType>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Setup(type, p1);
        }

        /// <summary>
        /// Passes a type and a double to the Java `setup` in a single call; its signature matches
        /// the two-argument constructor, but it acts on an object that already exists.
        /// </summary>
        [Register("setup", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V", "GetSetup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_DHandler")]
        public virtual void Setup(Approximator.ApproximatorType p0, double p1)
        {
            if (id_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D == IntPtr.Zero)
                id_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D = JNIEnv.GetMethodID(class_ref, "setup", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V");

            JValue[] args = new JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);

            // Uses the same dispatch rule as the other setters, based on the exact runtime type.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setup_Lcom_github_mikephil_charting_data_filter_Approximator_ApproximatorType_D, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setup", "(Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;D)V"), args);
        }

        /// <summary>
        /// Wraps the Java enum nested in the approximator class; its `$` in the registered name is
        /// how JNI names a nested Java class.
        /// </summary>
        [Register("com/github/mikephil/charting/data/filter/Approximator$ApproximatorType", DoNotGenerateAcw = true)]
        public sealed class ApproximatorType : Java.Lang.Enum
        {
            /// <summary>
            /// Each constant's static field ID is cached separately and looked up on its first
            /// read.
            /// </summary>
            static IntPtr DOUGLAS_PEUCKER_jfieldId;
            static IntPtr NONE_jfieldId;
            /// <summary>
            /// Declared here so that, inside the nested class, the name refers to the enum's own
            /// Java class handle and not to another class's.
            /// </summary>
            internal static new IntPtr java_class_handle;
            static IntPtr id_valueOf_Ljava_lang_String_;
            static IntPtr id_values;

            /// <summary>
            /// Reads the Java static field each time the property is accessed; only the field ID is
            /// cached, not the constant's wrapper.
            /// </summary>
            [Register("DOUGLAS_PEUCKER")]
            public static Approximator.ApproximatorType DouglasPeucker
            {
                get
                {
                    if (DOUGLAS_PEUCKER_jfieldId == IntPtr.Zero)
                        DOUGLAS_PEUCKER_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "DOUGLAS_PEUCKER", "Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;");
                    // `GetStaticObjectField` returns a new local reference, and the next line
                    // hands it to the wrapper with `TransferLocalRef` so it is not leaked.
                    IntPtr value = JNIEnv.GetStaticObjectField(class_ref, DOUGLAS_PEUCKER_jfieldId);
                    return Java.Lang.Object.GetObject<Approximator.ApproximatorType>(value, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the `NONE` constant the same way as `DouglasPeucker`, with its own cached
            /// field ID.
            /// </summary>
            [Register("NONE")]
            public static Approximator.ApproximatorType None
            {
                get
                {
                    if (NONE_jfieldId == IntPtr.Zero)
                        NONE_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "NONE", "Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;");
                    IntPtr value = JNIEnv.GetStaticObjectField(class_ref, NONE_jfieldId);
                    return Java.Lang.Object.GetObject<Approximator.ApproximatorType>(value, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Resolves the enum's Java class through its own cached handle; every field and method
            /// lookup in this nested class uses it.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/github/mikephil/charting/data/filter/Approximator$ApproximatorType", ref java_class_handle); }
            }

            /// <summary>
            /// Supplies the enum's Java class for the dispatch machinery inherited from the base.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override System.Type ThresholdType
            {
                get { return typeof(Approximator.ApproximatorType); }
            }

            /// <summary>
            /// Internal because enum wrappers are created only by the runtime from existing Java
            /// constants, never constructed from C#.
            /// </summary>
            internal ApproximatorType(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Resolves a constant by its Java name through the static `valueOf`; the name is
            /// matched on the Java side.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;", "")]
            public static Approximator.ApproximatorType ValueOf(string p0)
            {
                if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
                    id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;");

                // Creates a local Java string for the name; the `finally` block deletes it whether
                // `valueOf` returns or throws.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JValue[] args = new JValue[1];
                    args[0] = new JValue(native_p0);
                    // The returned constant's local reference is transferred to the wrapper, so
                    // only the argument string needs explicit release.
                    return Java.Lang.Object.GetObject<Approximator.ApproximatorType>(JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Returns every constant of the Java enum as a managed array, in the order the Java
            /// `values` method gives.
            /// </summary>
            [Register("values", "()[Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;", "")]
            public static Approximator.ApproximatorType[] Values()
            {
                if (id_values == IntPtr.Zero)
                    id_values = JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/github/mikephil/charting/data/filter/Approximator$ApproximatorType;");
                // `GetArray` converts the returned Java array into a managed array of wrappers,
                // taking over the array's local reference through `TransferLocalRef`.
                return (Approximator.ApproximatorType[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof(Approximator.ApproximatorType));
            }
        }
    }
}
