// Stands in for the Java side of MPAndroidChart: the Approximator, which thins a line with Douglas-Peucker.
using System;
using System.Collections;
using com.github.mikephil.charting.data;

namespace com.github.mikephil.charting.data.filter
{
	public class Approximator
	{
		/// <summary>A Java enum: one instance per constant, so its handle stays the same.</summary>
		public sealed class ApproximatorType
		{
			public static readonly ApproximatorType NONE = new ApproximatorType ("NONE");
			public static readonly ApproximatorType DOUGLAS_PEUCKER = new ApproximatorType ("DOUGLAS_PEUCKER");
			readonly string name;
			ApproximatorType (string name) { this.name = name; }
			public override string ToString () => name;
		}

		ApproximatorType mType = ApproximatorType.DOUGLAS_PEUCKER;
		double mTolerance;

		public Approximator () { }
		public Approximator (ApproximatorType type, double tolerance) { setup (type, tolerance); }

		public void setup (ApproximatorType type, double tolerance)
		{
			mType = type;
			mTolerance = tolerance;
		}

		public IList filter (IList points) => filter (points, mTolerance);

		/// <summary>The entries to keep: the ends, and every point farther than the tolerance from the
		/// line that would replace it.</summary>
		public IList filter (IList points, double tolerance)
		{
			if (tolerance <= 0 || mType == ApproximatorType.NONE || points.Count < 3)
				return new ArrayList (points);
			var keep = new bool [points.Count];
			keep [0] = keep [points.Count - 1] = true;
			douglasPeucker (points, tolerance, 0, points.Count - 1, keep);
			var kept = new ArrayList ();
			for (int i = 0; i < points.Count; i++)
				if (keep [i])
					kept.Add (points [i]);
			return kept;
		}

		void douglasPeucker (IList points, double tolerance, int first, int last, bool[] keep)
		{
			int farthest = -1;
			double max = tolerance;
			for (int i = first + 1; i < last; i++) {
				var d = calcPointToLineDistance ((Entry) points [first], (Entry) points [last], (Entry) points [i]);
				if (d > max) {
					max = d;
					farthest = i;
				}
			}
			if (farthest < 0)
				return;
			keep [farthest] = true;
			douglasPeucker (points, tolerance, first, farthest, keep);
			douglasPeucker (points, tolerance, farthest, last, keep);
		}

		/// <summary>Distance of the point from the line through start and end (x = x-index, y = value).</summary>
		public double calcPointToLineDistance (Entry start, Entry end, Entry point)
		{
			double x1 = start.getXIndex (), y1 = start.getVal (), x2 = end.getXIndex (), y2 = end.getVal ();
			double x0 = point.getXIndex (), y0 = point.getVal (), dx = x2 - x1, dy = y2 - y1;
			var length = Math.Sqrt (dx * dx + dy * dy);
			return length == 0 ? Math.Sqrt ((x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1)) : Math.Abs (dy * x0 - dx * y0 + x2 * y1 - y2 * x1) / length;
		}
	}
}
