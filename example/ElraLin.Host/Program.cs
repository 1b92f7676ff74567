// The host's part for the app, and no more: starts the Application, launches the MainLauncher activity
// and reads commands from standard input, printing the screen after each.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

static class Program
{
	static int Main (string[] args)
	{
		var app = typeof (ElraLin.Droid.Setup).Assembly;
		// Picks the first type in the app's assembly whose ActivityAttribute sets MainLauncher.
		// First throws when there is none, so the host then fails before it starts anything.
		var launcher = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		ActivityThread.Start ();
		// With fewer than two arguments the battery starts at level 80 and unplugged, which
		// Battery turns into Discharging.
		Battery (args.Length >= 2 ? args : new[] { "80", "none" }, 0);
		ActivityThread.Launch (launcher);
		// One second of pumping lets the launch callbacks and any posted work finish before the
		// first screen is printed.
		ActivityThread.Pump (TimeSpan.FromSeconds (1));
		Console.WriteLine (ActivityThread.DumpScreen ());

		var input = new BlockingCollection<string> ();
		// Lines are read on a background thread, so the main thread can keep pumping while no
		// input arrives. CompleteAdding at the end of input lets the loop end once the queued
		// lines have been taken.
		new Thread (() => { string l; while ((l = Console.ReadLine ()) != null) input.Add (l); input.CompleteAdding (); }) { IsBackground = true }.Start ();
		while (!input.IsCompleted) {
			// A 20 ms wait for input alternates with 20 ms of pumping, so timers and posted work
			// keep running between commands.
			if (!input.TryTake (out var line, 20)) {
				ActivityThread.Pump (TimeSpan.FromMilliseconds (20));
				continue;
			}
			var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			Console.WriteLine ("> " + line);
			// A failing command prints its message and the loop goes on. Examples are an unknown
			// view id, a missing word or a number that doesn't parse.
			try {
				if (!Run (w))
					break;
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
			// Half a second of pumping lets the work posted by the command run before the screen
			// is printed.
			ActivityThread.Pump (TimeSpan.FromMilliseconds (500));
			Console.WriteLine (ActivityThread.DumpScreen ());
		}
		return 0;
	}

	static View Find (string id) => ActivityThread.FindViewByIdName (id) ?? throw new ArgumentException ("no view #" + id);

	static bool Run (string[] w)
	{
		switch (w [0]) {
		case "screen": break;
		case "tap": Find (w [1]).PerformClick (); break;
		case "type": ((TextView) Find (w [1])).Text = string.Join (" ", w.Skip (2)); break;
		case "check": ((CompoundButton) Find (w [1])).Checked = w [2] == "on"; break;
		// The index is passed as both the position and the row id, with no item view.
		case "item": ((AdapterView) Find (w [1])).PerformItemClick (null, int.Parse (w [2]), int.Parse (w [2])); break;
		case "slide":
			var slider = Find (w [1]);
			// The slider's properties are set by reflection, so any view with writable float
			// LeftValue and RightValue works. A view without them gives a null PropertyInfo, and
			// the command reports an error.
			slider.GetType ().GetProperty ("LeftValue").SetValue (slider, float.Parse (w [2]));
			slider.GetType ().GetProperty ("RightValue").SetValue (slider, float.Parse (w [3]));
			break;
		case "battery": Battery (w, 1); break;
		case "wait": ActivityThread.Pump (TimeSpan.FromSeconds (double.Parse (w [1]))); break;
		case "back": ActivityThread.Back (); break;
		case "quit": return false;
		default: Console.WriteLine ("commands: screen, tap <id>, type <id> [text], check <id> on|off, slide <id> <left> <right>, item <id> <index>, battery <level> <ac|usb|none>, wait <seconds>, back, quit"); break;
		}
		return true;
	}

	/// <summary>battery level and plug: ac, usb or none; a plugged battery below 100 is charging.</summary>
	static void Battery (string[] w, int at)
	{
		int level = int.Parse (w [at]);
		// Any word other than ac or usb gives plug 0. For example, "battery 100 ac" gives Ac, and
		// because the level is 100 or more the status is Full.
		var plugged = w [at + 1] switch { "ac" => BatteryPlugged.Ac, "usb" => BatteryPlugged.Usb, _ => (BatteryPlugged) 0 };
		var status = plugged == 0 ? BatteryStatus.Discharging : level >= 100 ? BatteryStatus.Full : BatteryStatus.Charging;
		// The scale is fixed at 100, so the level reads as a percentage.
		ActivityThread.SetBattery (level, 100, (int) plugged, (int) status);
	}
}
