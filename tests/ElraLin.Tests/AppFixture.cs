using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Views;
using ElraLin.Droid;
using MvvmCross.Platform;
using SmartPlug;
using SQLite;
using Xunit;

namespace ElraLin.Tests
{
	// The app, started once on a UI thread of its own with a fresh data folder and the plug stand-in.
	public sealed class AppFixture : IDisposable
	{
		/// <summary>
		/// Locks around WriteLine and ToString, since lines can be written on the UI thread while a
		/// test thread reads the text through Mark and Since.
		/// </summary>
		sealed class Log : StringWriter
		{
			public override void WriteLine (string s) { lock (this) base.WriteLine (s); }
			public override string ToString () { lock (this) return base.ToString (); }
		}

		readonly BlockingCollection<Action> work = new BlockingCollection<Action> ();
		readonly Log log = new Log ();
		public readonly PlugServer Plug = new PlugServer ("Test Plug");
		public readonly string FirstScreen;
		/// <summary>
		/// Set by tests that store a plug; Quiet returns at once while it is false, so cleanup runs
		/// only after something was stored.
		/// </summary>
		public bool PlugActive;

		public AppFixture ()
		{
			Environment.SetEnvironmentVariable ("HOME", Directory.CreateTempSubdirectory ().FullName);
			Plug.Start ();
			Mono.Upnp.Client.SsdpAddress = "127.0.0.1:" + Plug.SsdpPort;
			new Thread (() => { foreach (var a in work.GetConsumingEnumerable ()) a (); }) { IsBackground = true }.Start ();
			// Waits up to 5 s for either the charge button or the battery chart, then pumps 0.3 s
			// more and keeps that screen for the first-run tutorial test.
			FirstScreen = Ui (() => {
				ActivityThread.Out = log;
				ActivityThread.Start ();
				ActivityThread.Launch (typeof (SplashScreen));
				Until (() => Find ("buttonCharge") != null || Find ("chartBattery") != null, 5);
				return Pump (0.3);
			});
		}

		/// <summary>
		/// Since(mark) returns only what came after the mark; a mark of 120 with a log now 180
		/// characters long gives the last 60.
		/// </summary>
		public int Mark => log.ToString ().Length;
		public string Since (int mark) => log.ToString ().Substring (mark);
		public static SQLiteConnection Db => Mvx.Resolve<SQLiteConnection> ();
		public static View Find (string id) => ActivityThread.FindViewByIdName (id);

		public static string Pump (double s = 0.4)
		{
			ActivityThread.Pump (TimeSpan.FromSeconds (s));
			return ActivityThread.DumpScreen ();
		}

		public static string Tap (string id)
		{
			Find (id).PerformClick ();
			return Pump ();
		}

		// A later start (the charge screen), then the taps.
		public static string Go (params string[] taps)
		{
			ActivityThread.Launch (typeof (SplashScreen));
			Until (() => Find ("chartBattery") != null, 5);
			var s = Pump (0.2);
			foreach (var t in taps)
				s = Tap (t);
			return s;
		}

		/// <summary>
		/// Pumps in 0.1 s steps until ok holds or s seconds pass, then checks once more, so a
		/// condition met during the last pump still counts.
		/// </summary>
		public static bool Until (Func<bool> ok, double s = 8)
		{
			for (var end = DateTime.Now.AddSeconds (s); !ok () && DateTime.Now < end;)
				Pump (0.1);
			return ok ();
		}

		// No plug stored and every older charge loop ended, so the app switches and notifies nothing.
		public void Quiet ()
		{
			if (!PlugActive)
				return;
			// The rows are deleted first, so the restart and the 1.5 s pump that follow run with
			// the table already empty.
			Db.Execute ("delete from PowerDeviceStorage");
			Ui (() => { Go (); return Pump (1.5); });
			PlugActive = false;
		}

		/// <summary>
		/// A nested call from inside a Ui action would block forever, because the single worker
		/// thread would be waiting on itself.
		/// </summary>
		public T Ui<T> (Func<T> f)
		{
			T r = default;
			ExceptionDispatchInfo e = null;
			using var done = new ManualResetEventSlim ();
			work.Add (() => { try { r = f (); } catch (Exception x) { e = ExceptionDispatchInfo.Capture (x); } done.Set (); });
			done.Wait ();
			e?.Throw ();
			return r;
		}

		/// <summary>
		/// Only the plug server is stopped; the UI thread is a background thread and ends with the
		/// process.
		/// </summary>
		public void Dispose () => Plug.Dispose ();
	}

	[CollectionDefinition ("app")]
	public class AppCollection : ICollectionFixture<AppFixture> { }
}
