// Stands in for the Java side of MPAndroidChart: entries, data sets and chart data (com.github.mikephil.charting.data).
using System;
using System.Collections;
using System.Linq;

namespace com.github.mikephil.charting.data
{
	public class Entry
	{
		float mVal;
		readonly int mXIndex;

		public Entry (float val, int xIndex) { mVal = val; mXIndex = xIndex; }
		public float getVal () => mVal;
		public void setVal (float val) => mVal = val;
		public int getXIndex () => mXIndex;
	}

	public abstract class DataSet
	{
		protected readonly IList mYVals;
		/// <summary>
		/// The label is stored, but this stub has no getLabel, which MPAndroidChart's DataSet
		/// provides.
		/// </summary>
		protected readonly string mLabel;
		protected int[] mColors = { unchecked ((int) 0xff8ceaff) };
		protected bool mDrawValues = true;
		protected float mYMin, mYMax, mYValueSum;

		protected DataSet (IList yVals, string label)
		{
			mYVals = yVals ?? new ArrayList ();
			mLabel = label;
			calcMinMax ();
		}

		public void calcMinMax ()
		{
			var vals = mYVals.Cast<Entry> ().Select (e => e.getVal ()).DefaultIfEmpty ().ToList ();
			mYMin = vals.Min ();
			mYMax = vals.Max ();
			mYValueSum = vals.Sum ();
		}

		public IList getYVals () => mYVals;
		public float getYMin () => mYMin;
		public float getYMax () => mYMax;
		public float getYValueSum () => mYValueSum;

		/// <summary>The entry at the x-index, or the closest one.</summary>
		public Entry getEntryForXIndex (int xIndex) => mYVals.Cast<Entry> ().OrderBy (e => Math.Abs (e.getXIndex () - xIndex)).FirstOrDefault ();

		public void setColors (int[] colors) => mColors = colors;
		public int getColor (int index) => mColors [index % mColors.Length];
		public void setDrawValues (bool enabled) => mDrawValues = enabled;
	}

	public class BarDataSet : DataSet { public BarDataSet (IList yVals, string label) : base (yVals, label) { } }

	public class LineDataSet : DataSet { public LineDataSet (IList yVals, string label) : base (yVals, label) { } }

	public class PieDataSet : DataSet
	{
		float mSliceSpace;

		public PieDataSet (IList yVals, string label) : base (yVals, label) { }
		public float getSliceSpace () => mSliceSpace;
		public void setSliceSpace (float degrees) => mSliceSpace = Math.Clamp (degrees, 0f, 45f);
	}

	public abstract class ChartData
	{
		protected readonly IList mXVals, mDataSets;
		protected float mYMin, mYMax;

		protected ChartData (IList xVals, IList dataSets)
		{
			mXVals = xVals ?? new ArrayList ();
			mDataSets = dataSets ?? new ArrayList ();
			calcMinMax ();
		}

		protected static IList toList (DataSet set) => new ArrayList { set };

		public void calcMinMax ()
		{
			var sets = mDataSets.Cast<DataSet> ().ToList ();
			sets.ForEach (s => s.calcMinMax ());
			mYMin = sets.Count == 0 ? 0 : sets.Min (s => s.getYMin ());
			mYMax = sets.Count == 0 ? 0 : sets.Max (s => s.getYMax ());
		}

		public float getYMin () => mYMin;
		public float getYMax () => mYMax;
		public DataSet getDataSetByIndex (int index) => index < 0 || index >= mDataSets.Count ? null : (DataSet) mDataSets [index];
	}

	public abstract class BarLineScatterCandleData : ChartData
	{
		protected BarLineScatterCandleData (IList xVals, IList dataSets) : base (xVals, dataSets) { }
	}

	public class BarData : BarLineScatterCandleData
	{
		float mGroupSpace = 0.8f;

		public BarData (IList xVals, IList dataSets) : base (xVals, dataSets) { }

		/// <summary>The space between groups of bars, in bar widths; none when there is a single set.</summary>
		public float getGroupSpace () => mDataSets.Count <= 1 ? 0f : mGroupSpace;

		/// <summary>Sets the group space in percent of one bar's width (100 = one bar).</summary>
		public void setGroupSpace (float percent) => mGroupSpace = percent / 100f;

		public bool isGrouped () => mDataSets.Count > 1;
	}

	public class LineData : BarLineScatterCandleData
	{
		public LineData (IList xVals, LineDataSet dataSet) : base (xVals, toList (dataSet)) { }
	}

	public class PieData : ChartData
	{
		public PieData (IList xVals, PieDataSet dataSet) : base (xVals, toList (dataSet)) { }
	}
}
