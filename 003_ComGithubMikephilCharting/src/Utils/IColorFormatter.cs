/*
 * Binds the Java ColorFormatter contract: GetColor takes an Entry and a Java int and returns a
 * Java int, per signature (Entry, I)I.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/ColorFormatter", "", "Com.Github.Mikephil.Charting.Utils.IColorFormatterInvoker")]
	public interface IColorFormatter : global::Android.Runtime.IJavaObject, IDisposable {
		[Register ("getColor", "(Lcom/github/mikephil/charting/data/Entry;I)I", "GetGetColor_Lcom_github_mikephil_charting_data_Entry_IHandler:Com.Github.Mikephil.Charting.Utils.IColorFormatterInvoker, MPAndroidChart")]
		int GetColor (Com.Github.Mikephil.Charting.Data.Entry p0, int p1);
	}
}
