/*
 * Binds the Java ChartInterface as an empty managed interface; its Register attribute names the
 * invoker type that wraps Java implementations.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Interfaces
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/ChartInterface", "", "Com.Github.Mikephil.Charting.Interfaces.IChartInterfaceInvoker")]
	public interface IChartInterface : global::Android.Runtime.IJavaObject, IDisposable {
	}
}
