/*
 * Binds the Java ScatterDataProvider contract: on top of IBarLineScatterCandleDataProvider it adds
 * one read-only getter returning ScatterData. Its Register attribute pairs getScatterData with the
 * ()L...ScatterData; signature and its invoker handler.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/ScatterDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.IScatterDataProviderInvoker")]
	public interface IScatterDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProvider, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		Com.Github.Mikephil.Charting.Data.ScatterData ScatterData {
			[Register ("getScatterData", "()Lcom/github/mikephil/charting/data/ScatterData;", "GetGetScatterDataHandler:Com.Github.Mikephil.Charting.Interfaces.IScatterDataProviderInvoker, MPAndroidChart")] get;
		}

	}
}
