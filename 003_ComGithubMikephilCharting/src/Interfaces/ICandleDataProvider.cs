/*
 * Binds the Java CandleDataProvider contract: on top of IBarLineScatterCandleDataProvider it adds
 * one read-only getter returning CandleData. Its Register attribute pairs getCandleData with the
 * ()L...CandleData; signature and its invoker handler.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/CandleDataProvider", "", "Com.Github.Mikephil.Charting.Interfaces.ICandleDataProviderInvoker")]
	public interface ICandleDataProvider : global::Com.Github.Mikephil.Charting.Interfaces.IBarLineScatterCandleDataProvider, global::Com.Github.Mikephil.Charting.Interfaces.IChartInterface, global::Android.Runtime.IJavaObject, IDisposable {
		Com.Github.Mikephil.Charting.Data.CandleData CandleData {
			[Register ("getCandleData", "()Lcom/github/mikephil/charting/data/CandleData;", "GetGetCandleDataHandler:Com.Github.Mikephil.Charting.Interfaces.ICandleDataProviderInvoker, MPAndroidChart")] get;
		}

	}
}
