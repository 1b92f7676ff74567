// Uses the MPAndroidChart binding as an app would and prints what the library answers.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Com.Github.Mikephil.Charting.Charts;
using Com.Github.Mikephil.Charting.Data;
using Com.Github.Mikephil.Charting.Data.Filter;
using Com.Github.Mikephil.Charting.Utils;

class ExampleContext : Android.Content.Context { }

static class Program
{
	static List<Entry> Entries (params float[] vals) => vals.Select ((v, i) => new Entry (v, i)).ToList ();

	static string Show (IEnumerable<Entry> entries) => string.Join (" ", entries.Select (e => e.XIndex + ":" + e.Val));

	static void Main ()
	{
		// The charge screen's pie: charged slice and the rest, then a new level.
		var chart = new PieChart (new ExampleContext (), null);
		var slices = new PieDataSet (Entries (75, 25), "Charge");
		slices.SliceSpace = 0;
		slices.SetColors (new[] { unchecked ((int) 0xffff4081), unchecked ((int) 0xff3f51b5) });
		slices.SetDrawValues (false);
		chart.Data = new PieData (new List<string> { "", "" }, slices);
		chart.DrawHoleEnabled = false;
		chart.SetTouchEnabled (false);
		chart.RotationAngle = 90;
		chart.TransparentCircleRadius = 0;
		chart.Legend.Enabled = false;
		chart.SetDescription ("");
		Console.WriteLine (chart);
		var set = ((PieData) chart.Data).GetDataSetByIndex (0);
		set.GetEntryForXIndex (0).Val = 60;
		set.GetEntryForXIndex (1).Val = 40;
		chart.NotifyDataSetChanged ();
		Console.WriteLine (chart);

		// Bars: two sets side by side with half a bar between groups, and one set alone.
		var xVals = new List<string> { "Mon", "Tue", "Wed" };
		var bars = new BarData (xVals, new List<BarDataSet> { new BarDataSet (Entries (3, 5, 4), "A"), new BarDataSet (Entries (2, 6, 1), "B") });
		bars.GroupSpace = 50;
		var single = new BarData (xVals, new List<BarDataSet> { new BarDataSet (Entries (1, 2, 3), "C") });
		Console.WriteLine ($"BarData two sets: grouped {bars.IsGrouped}, group space {bars.GroupSpace}; one set: grouped {single.IsGrouped}, group space {single.GroupSpace}");

		// Approximator: a zig-zag line with one peak, thinned at its own tolerance and at a coarser one.
		var line = Entries (0, 1, 0.5f, 1.5f, 8, 1, 0.5f, 1.2f, 0.8f, 0);
		var approximator = new Approximator (Approximator.ApproximatorType.DouglasPeucker, 0.6);
		Console.WriteLine ("Approximator line:      " + Show (line));
		Console.WriteLine ("  kept at tolerance 0.6: " + Show (approximator.Filter (line)));
		Console.WriteLine ("  kept at tolerance 2:   " + Show (approximator.Filter (line, 2)));

		var percent = new PercentFormatter ();
		Console.WriteLine ($"PercentFormatter: 12345.675 -> {percent.GetFormattedValue (12345.675f)}, 0.25 -> {percent.GetFormattedValue (0.25f)}");

		var point = new PointD (1.5, -2.25);
		point.Y *= 2;
		var selection = new SelInfo (60, 0, set);
		Console.WriteLine ($"PointD: x {point.X}, y {point.Y}; SelInfo: val {selection.Val}, data set {selection.DataSetIndex} is the pie's: {ReferenceEquals (selection.DataSet, set)}");

		// A colour formatter made on the Java side, wrapped as the bound interface.
		var cls = JNIEnv.FindClass ("com/github/mikephil/charting/utils/DataSetColorFormatter");
		var handle = JNIEnv.NewObject (cls, JNIEnv.GetMethodID (cls, "<init>", "(Lcom/github/mikephil/charting/data/DataSet;)V"), new JValue (set));
		var colors = IColorFormatterInvoker.GetObject (handle, JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ($"IColorFormatter ({colors.GetType ().Name}): slice 1 colour #{(uint) colors.GetColor (set.GetEntryForXIndex (1), 1):x8}");
	}
}
