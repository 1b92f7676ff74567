/*
 * Binds the Java LineDataProvider contract, adding to IBarLineScatterCandleDataProvider a
 * read-only LineData getter and a readable, writable FillFormatter. The Java side types the
 * formatter as com/github/mikephil/charting/utils/FillFormatter, which managed code sees as
 * IFillFormatter.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/LineDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.ILineDataProviderInvoker")]
	public interface ILineDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProvider, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// This is the only provider property here that registers a setter as well;
		/// setFillFormatter takes a FillFormatter and returns void (V), so the formatter can be
		/// replaced through the interface.
		/// </summary>
		Com.Github.Mikephil.Charting.Utils.IFillFormatter FillFormatter {
			[Register ("getFillFormatter", "()Lcom/github/mikephil/charting/utils/FillFormatter;", "GetGetFillFormatterHandler:Com.Github.Mikephil.Charting.Interfaces.ILineDataProviderInvoker, MPAndroidChart")] get;
			[Register ("setFillFormatter", "(Lcom/github/mikephil/charting/utils/FillFormatter;)V", "GetSetFillFormatter_Lcom_github_mikephil_charting_utils_FillFormatter_Handler:Com.Github.Mikephil.Charting.Interfaces.ILineDataProviderInvoker, MPAndroidChart")] set;
		}

		Com.Github.Mikephil.Charting.Data.LineData LineData {
			[Register ("getLineData", "()Lcom/github/mikephil/charting/data/LineData;", "GetGetLineDataHandler:Com.Github.Mikephil.Charting.Interfaces.ILineDataProviderInvoker, MPAndroidChart")] get;
		}

	}
}
