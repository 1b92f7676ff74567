// The chart binding through its bound classes, down to the Java side and back.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Com.Github.Mikephil.Charting.Charts;
using Com.Github.Mikephil.Charting.Data;
using Com.Github.Mikephil.Charting.Data.Filter;
using Com.Github.Mikephil.Charting.Utils;
using Xunit;

public class ChartTests
{
	class TestContext : Android.Content.Context { }

	/// <summary>
	/// Each value becomes an Entry whose x index is its position in the list, so Entries (73, 27)
	/// gives indices 0 and 1.
	/// </summary>
	static List<Entry> Entries (params float[] vals) => vals.Select ((v, i) => new Entry (v, i)).ToList ();

	/// <summary>
	/// Creates a Java object through JNI by finding the class and its constructor by signature, and
	/// returns the raw local reference that the invoker tests hand over with TransferLocalRef.
	/// </summary>
	static IntPtr New (string cls, string sig, params JValue[] args)
	{
		var c = JNIEnv.FindClass (cls);
		return JNIEnv.NewObject (c, JNIEnv.GetMethodID (c, "<init>", sig), args);
	}

	[Fact]
	public void PieChartAsTheChargeScreenUsesIt ()
	{
		var chart = new PieChart (new TestContext (), null);
		var set = new PieDataSet (Entries (73, 27), "Charge");
		set.SetColors (new[] { 0x112233, 0x445566 });
		chart.Data = new PieData (new List<string> { "", "" }, set);
		chart.DrawHoleEnabled = false;
		chart.RotationAngle = 90;
		chart.Legend.Enabled = false;
		// Each slice's angle is its share of 360: 73 of 100 gives 262.8 and 27 gives 97.2.
		Assert.Contains ("73 (262.8°, #00112233), 27 (97.2°, #00445566); rotation 90; hole off; legend off", chart.ToString ());

		// The data set is read back from the chart and its entries are changed in place;
		// NotifyDataSetChanged then recomputes both slices to 180.
		var again = (PieDataSet) ((PieData) chart.Data).GetDataSetByIndex (0);
		again.GetEntryForXIndex (0).Val = 50;
		again.GetEntryForXIndex (1).Val = 50;
		chart.NotifyDataSetChanged ();
		Assert.Contains ("50 (180°, #00112233), 50 (180°", chart.ToString ());
	}

	[Fact]
	public void BarDataGroupsMoreThanOneSet ()
	{
		var x = new List<string> { "a", "b" };
		var two = new BarData (x, new List<BarDataSet> { new BarDataSet (Entries (1, 2), "A"), new BarDataSet (Entries (3, 4), "B") });
		two.GroupSpace = 50;
		var one = new BarData (x, new List<BarDataSet> { new BarDataSet (Entries (1, 2), "A") });
		// Only the two-set BarData is grouped, and a GroupSpace of 50 reads back as 0.5; the
		// single set stays ungrouped with a space of 0.
		Assert.Equal ((true, 0.5f, false, 0f), (two.IsGrouped, two.GroupSpace, one.IsGrouped, one.GroupSpace));
	}

	[Fact]
	public void ApproximatorKeepsWhatStandsOutOfItsTolerance ()
	{
		var line = Entries (0, 1, 0.5f, 1.5f, 8, 1, 0.5f, 1.2f, 0.8f, 0);
		var approximator = new Approximator (Approximator.ApproximatorType.DouglasPeucker, 0.6);
		// At 0.6 the filter keeps the ends and the points that stand out, indices 0, 3, 4, 5, 7
		// and 9; Filter (line, 3) keeps only 0, 4 and 9 and returns the input's own Entry objects.
		Assert.Equal (new[] { 0, 3, 4, 5, 7, 9 }, approximator.Filter (line).Select (e => e.XIndex));
		Assert.Equal (new[] { 0, 4, 9 }, approximator.Filter (line, 3).Select (e => e.XIndex));
		Assert.Same (line [4], approximator.Filter (line, 3) [1]);
		// Type None keeps all ten entries.
		Assert.Equal (10, new Approximator (Approximator.ApproximatorType.None, 3).Filter (line).Count);
	}

	[Fact]
	public void PercentFormatterRoundsHalfEven ()
	{
		var f = new PercentFormatter ();
		// 12345.675 comes out as 12,345.7 and 0.25 as 0.2, which shows half-even rounding to one
		// decimal with grouping, while -3 keeps its trailing zero.
		Assert.Equal (("12,345.7 %", "0.2 %", "-3.0 %"), (f.GetFormattedValue (12345.675f), f.GetFormattedValue (0.25f), f.GetFormattedValue (-3f)));
	}

	[Fact]
	public void ValueHoldersKeepTheirFieldsOnTheJavaSide ()
	{
		var point = new PointD (1.5, 2);
		point.X += 1;
		var set = new LineDataSet (Entries (1), "L");
		var sel = new SelInfo (4.5f, 1, set) { DataSetIndex = 2 };
		Assert.Equal ((2.5, 2.0, 4.5f, 2), (point.X, point.Y, sel.Val, sel.DataSetIndex));
		Assert.Same (set, sel.DataSet);
	}

	[Fact]
	public void InvokersWrapJavaFormatters ()
	{
		var set = new PieDataSet (Entries (1, 2), "P");
		set.SetColors (new[] { 7, 9 });
		// Wraps a Java DataSetColorFormatter built on the set, so GetColor at index 1 returns the
		// set's second color, 9.
		var colors = IColorFormatterInvoker.GetObject (New ("com/github/mikephil/charting/utils/DataSetColorFormatter", "(Lcom/github/mikephil/charting/data/DataSet;)V", new JValue (set)), JniHandleOwnership.TransferLocalRef);
		Assert.Equal (9, colors.GetColor (set.GetEntryForXIndex (1), 1));

		var fill = IFillFormatterInvoker.GetObject (New ("com/github/mikephil/charting/utils/DefaultFillFormatter", "()V"), JniHandleOwnership.TransferLocalRef);
		var above = new LineDataSet (Entries (2, 5), "up");
		var across = new LineDataSet (Entries (-2, 5), "across");
		// For a set that stays above zero the fill line equals the last argument, 1.5; for a set
		// that crosses zero it is 0, even though -3 is passed.
		Assert.Equal (1.5f, fill.GetFillLinePosition (above, new LineData (new List<string> { "a", "b" }, above), 6, 1.5f));
		Assert.Equal (0f, fill.GetFillLinePosition (across, new LineData (new List<string> { "a", "b" }, across), 6, -3));
	}

	[Fact]
	public void InvokerRefusesAnObjectOfAnotherClass ()
	{
		var entry = new Entry (1, 0);
		// Wrapping the handle of an Entry, a Java object of another class, must throw
		// InvalidCastException both through the constructor and through GetObject.
		Assert.Throws<InvalidCastException> (() => new IColorFormatterInvoker (entry.Handle, JniHandleOwnership.DoNotTransfer));
		Assert.Throws<InvalidCastException> (() => IFillFormatterInvoker.GetObject (entry.Handle, JniHandleOwnership.DoNotTransfer));
	}
}
