/*
 * Exposes the Java BarDataProvider contract to managed code, through which a caller reads a bar
 * chart's BarData and four drawing flags. Each getter's Register attribute gives the Java method
 * name, its JNI signature and the connector handler, resolved in the MPAndroidChart assembly, that
 * binds the call.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	/// <summary>
	/// Extends IBarLineScatterCandleDataProvider, so an implementer must also supply the visible
	/// x-index range, the transformers and the axis inversion state.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/BarDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker")]
	public interface IBarDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProvider, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		Com.Github.Mikephil.Charting.Data.BarData BarData {
			[Register ("getBarData", "()Lcom/github/mikephil/charting/data/BarData;", "GetGetBarDataHandler:Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker, MPAndroidChart")] get;
		}

		/// <summary>
		/// The ()Z signature marks a Java boolean getter; all four Is properties are read-only,
		/// with no setter registered.
		/// </summary>
		bool IsDrawBarShadowEnabled {
			[Register ("isDrawBarShadowEnabled", "()Z", "GetIsDrawBarShadowEnabledHandler:Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker, MPAndroidChart")] get;
		}

		bool IsDrawHighlightArrowEnabled {
			[Register ("isDrawHighlightArrowEnabled", "()Z", "GetIsDrawHighlightArrowEnabledHandler:Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker, MPAndroidChart")] get;
		}

		bool IsDrawValueAboveBarEnabled {
			[Register ("isDrawValueAboveBarEnabled", "()Z", "GetIsDrawValueAboveBarEnabledHandler:Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker, MPAndroidChart")] get;
		}

		bool IsDrawValuesForWholeStackEnabled {
			[Register ("isDrawValuesForWholeStackEnabled", "()Z", "GetIsDrawValuesForWholeStackEnabledHandler:Com.Github.Mikephil.Charting.Interfaces.IBarDataProviderInvoker, MPAndroidChart")] get;
		}

	}
}
