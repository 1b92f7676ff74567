/*
 * Binds the Java ValueFormatter contract: GetFormattedValue maps a float to a Java String, per
 * signature (F)Ljava/lang/String;.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/ValueFormatter", "", "Com.Github.Mikephil.Charting.Utils.IValueFormatterInvoker")]
	public interface IValueFormatter : global::Android.Runtime.IJavaObject, IDisposable {
		[Register ("getFormattedValue", "(F)Ljava/lang/String;", "GetGetFormattedValue_FHandler:Com.Github.Mikephil.Charting.Utils.IValueFormatterInvoker, MPAndroidChart")]
		string GetFormattedValue (float p0);
	}
}
