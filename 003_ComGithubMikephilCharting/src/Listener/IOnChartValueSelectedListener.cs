/*
 * Binds the Java OnChartValueSelectedListener callback contract so managed code can react to chart
 * selection. OnValueSelected receives the selected Entry, an int and the Highlight;
 * OnNothingSelected takes no arguments and returns void.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Listener
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/listener/OnChartValueSelectedListener", "", "Com.Github.Mikephil.Charting.Listener.IOnChartValueSelectedListenerInvoker")]
	public interface IOnChartValueSelectedListener : global::Android.Runtime.IJavaObject, IDisposable {
		[Register ("onNothingSelected", "()V", "GetOnNothingSelectedHandler:Com.Github.Mikephil.Charting.Listener.IOnChartValueSelectedListenerInvoker, MPAndroidChart")]
		void OnNothingSelected ();

		/// <summary>
		/// The signature (Entry, I, Highlight)V shows p1 is a plain Java int between the Entry and
		/// the Highlight, and that the callback returns nothing.
		/// </summary>
		[Register ("onValueSelected", "(Lcom/github/mikephil/charting/data/Entry;ILcom/github/mikephil/charting/utils/Highlight;)V", "GetOnValueSelected_Lcom_github_mikephil_charting_data_Entry_ILcom_github_mikephil_charting_utils_Highlight_Handler:Com.Github.Mikephil.Charting.Listener.IOnChartValueSelectedListenerInvoker, MPAndroidChart")]
		void OnValueSelected (Com.Github.Mikephil.Charting.Data.Entry p0, int p1, Com.Github.Mikephil.Charting.Utils.Highlight p2);
	}
}
