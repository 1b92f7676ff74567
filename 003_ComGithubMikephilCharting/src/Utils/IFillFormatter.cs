/*
 * Binds the Java FillFormatter contract, which ILineDataProvider's FillFormatter property holds
 * and can replace.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Utils
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/FillFormatter", "", "Com.Github.Mikephil.Charting.Utils.IFillFormatterInvoker")]
	public interface IFillFormatter : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// Signature (LineDataSet, LineData, F, F)F: given a line data set, its LineData and two
		/// floats, returns one float as the fill line position.
		/// </summary>
		[Register ("getFillLinePosition", "(Lcom/github/mikephil/charting/data/LineDataSet;Lcom/github/mikephil/charting/data/LineData;FF)F", "GetGetFillLinePosition_Lcom_github_mikephil_charting_data_LineDataSet_Lcom_github_mikephil_charting_data_LineData_FFHandler:Com.Github.Mikephil.Charting.Utils.IFillFormatterInvoker, MPAndroidChart")]
		float GetFillLinePosition (Com.Github.Mikephil.Charting.Data.LineDataSet p0, Com.Github.Mikephil.Charting.Data.LineData p1, float p2, float p3);
	}
}
