/*
 * Binds the Java EasingFunction interface so managed code can implement or call an easing curve;
 * it extends Android's ITimeInterpolator and maps GetInterpolation to Java's float-to-float
 * getInterpolation.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Animation
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/animation/EasingFunction", "", "Com.Github.Mikephil.Charting.Animation.IEasingFunctionInvoker")]
	public interface IEasingFunction : global::Android.Animation.ITimeInterpolator, global::Android.Runtime.IJavaObject, IDisposable {
		[Register ("getInterpolation", "(F)F", "GetGetInterpolation_FHandler:Com.Github.Mikephil.Charting.Animation.IEasingFunctionInvoker, MPAndroidChart")]
		float GetInterpolation (float p0);
	}
}
