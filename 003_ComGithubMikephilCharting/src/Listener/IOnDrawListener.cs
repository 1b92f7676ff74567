/*
 * Binds the Java OnDrawListener callback contract with three void methods: one receiving the
 * DataSet when drawing finishes, and two each receiving a single Entry, for an added entry and a
 * moved entry.
 */
using System;
using Android.Runtime;

namespace Com.Github.Mikephil.Charting.Listener
{
	[global::Android.Runtime.Register ("com/github/mikephil/charting/listener/OnDrawListener", "", "Com.Github.Mikephil.Charting.Listener.IOnDrawListenerInvoker")]
	public interface IOnDrawListener : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// The signature (DataSet)V passes the whole DataSet, unlike the two Entry callbacks below,
		/// which each get a single Entry.
		/// </summary>
		[Register ("onDrawFinished", "(Lcom/github/mikephil/charting/data/DataSet;)V", "GetOnDrawFinished_Lcom_github_mikephil_charting_data_DataSet_Handler:Com.Github.Mikephil.Charting.Listener.IOnDrawListenerInvoker, MPAndroidChart")]
		void OnDrawFinished (Com.Github.Mikephil.Charting.Data.DataSet p0);

		[Register ("onEntryAdded", "(Lcom/github/mikephil/charting/data/Entry;)V", "GetOnEntryAdded_Lcom_github_mikephil_charting_data_Entry_Handler:Com.Github.Mikephil.Charting.Listener.IOnDrawListenerInvoker, MPAndroidChart")]
		void OnEntryAdded (Com.Github.Mikephil.Charting.Data.Entry p0);

		[Register ("onEntryMoved", "(Lcom/github/mikephil/charting/data/Entry;)V", "GetOnEntryMoved_Lcom_github_mikephil_charting_data_Entry_Handler:Com.Github.Mikephil.Charting.Listener.IOnDrawListenerInvoker, MPAndroidChart")]
		void OnEntryMoved (Com.Github.Mikephil.Charting.Data.Entry p0);
	}
}
