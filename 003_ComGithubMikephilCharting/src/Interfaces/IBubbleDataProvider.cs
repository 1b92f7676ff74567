/*
 * Binds the Java BubbleDataProvider contract: on top of IBarLineScatterCandleDataProvider it adds
 * one read-only getter returning BubbleData. Its Register attribute pairs getBubbleData with the
 * ()L...BubbleData; signature and its invoker handler.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/BubbleDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.IBubbleDataProviderInvoker")]
	public interface IBubbleDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProvider, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		Com.Github.Mikephil.Charting.Data.BubbleData BubbleData {
			[Register ("getBubbleData", "()Lcom/github/mikephil/charting/data/BubbleData;", "GetGetBubbleDataHandler:Com.Github.Mikephil.Charting.Interfaces.IBubbleDataProviderInvoker, MPAndroidChart")] get;
		}

	}
}
