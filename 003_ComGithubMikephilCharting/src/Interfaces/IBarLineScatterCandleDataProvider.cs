/*
 * Binds the Java BarLineScatterCandleDataProvider contract, the shared base that the bar, bubble,
 * candle, line and scatter provider interfaces here extend. It reports the lowest and highest
 * visible x-index and a maximum visible count, each as a Java int. It also answers per-axis
 * questions, a Transformer and an inversion flag, keyed by YAxis.AxisDependency.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/BarLineScatterCandleDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker")]
	public interface IBarLineScatterCandleDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		int HighestVisibleXIndex {
			[Register ("getHighestVisibleXIndex", "()I", "GetGetHighestVisibleXIndexHandler:Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker, MPAndroidChart")] get;
		}

		int LowestVisibleXIndex {
			[Register ("getLowestVisibleXIndex", "()I", "GetGetLowestVisibleXIndexHandler:Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker, MPAndroidChart")] get;
		}

		int MaxVisibleCount {
			[Register ("getMaxVisibleCount", "()I", "GetGetMaxVisibleCountHandler:Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker, MPAndroidChart")] get;
		}

		/// <summary>
		/// In the JNI signature, YAxis$AxisDependency names the AxisDependency type nested in
		/// YAxis; IsInverted takes the same key, so each axis side is queried separately.
		/// </summary>
		[Register ("getTransformer", "(Lcom/github/mikephil/charting/components/YAxis$AxisDependency;)Lcom/github/mikephil/charting/utils/Transformer;", "GetGetTransformer_Lcom_github_mikephil_charting_components_YAxis_AxisDependency_Handler:Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker, MPAndroidChart")]
		Com.Github.Mikephil.Charting.Utils.Transformer GetTransformer (Com.Github.Mikephil.Charting.Components.YAxis.AxisDependency p0);

		[Register ("isInverted", "(Lcom/github/mikephil/charting/components/YAxis$AxisDependency;)Z", "GetIsInverted_Lcom_github_mikephil_charting_components_YAxis_AxisDependency_Handler:Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProviderInvoker, MPAndroidChart")]
		bool IsInverted (Com.Github.Mikephil.Charting.Components.YAxis.AxisDependency p0);
	}
}
