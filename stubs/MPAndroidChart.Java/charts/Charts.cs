// Stands in for the Java side of MPAndroidChart: the chart views and their components. A renderer, so no
// drawing: the pie chart keeps its data and settings and describes its slices in toString().
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using com.github.mikephil.charting.components;
using com.github.mikephil.charting.data;

namespace com.github.mikephil.charting.components
{
	public abstract class ComponentBase
	{
		protected bool mEnabled = true;

		public bool isEnabled () => mEnabled;
		public void setEnabled (bool enabled) => mEnabled = enabled;
	}

	/// <summary>
	/// Keeps only the enabled flag from ComponentBase, unlike MPAndroidChart's Legend, which also
	/// holds its position, form and entries.
	/// </summary>
	public class Legend : ComponentBase { }
}

namespace com.github.mikephil.charting.charts
{
	public abstract class Chart
	{
		protected ChartData mData;
		protected readonly Legend mLegend = new Legend ();
		protected string mDescription = "Description";
		protected bool mTouchEnabled = true;

		public ChartData getData () => mData;

		public void setData (ChartData data)
		{
			mData = data;
			JNIEnv.CallVirtual<object> (this, "notifyDataSetChanged", "()V");
		}

		public Legend getLegend () => mLegend;
		public void setDescription (string desc) => mDescription = desc ?? "";
		public void setTouchEnabled (bool enabled) => mTouchEnabled = enabled;
		public abstract void notifyDataSetChanged ();
	}

	public abstract class PieRadarChartBase : Chart
	{
		protected float mRotationAngle = 270f;

		public float getRotationAngle () => mRotationAngle;
		public void setRotationAngle (float angle) => mRotationAngle = (angle % 360f + 360f) % 360f;
	}

	public class PieChart : PieRadarChartBase
	{
		bool mDrawHole = true;
		float mTransparentCircleRadius = 55f;
		float[] mDrawAngles = new float [0];

		/// <summary>
		/// Both arguments are ignored here. MPAndroidChart's constructor passes them to the View
		/// base and initialises the chart.
		/// </summary>
		public PieChart (Context context, IAttributeSet attrs) { }

		public bool isDrawHoleEnabled () => mDrawHole;
		public void setDrawHoleEnabled (bool enabled) => mDrawHole = enabled;
		public float getTransparentCircleRadius () => mTransparentCircleRadius;
		public void setTransparentCircleRadius (float percent) => mTransparentCircleRadius = percent;

		/// <summary>Recomputes the slice angles, which stay as they are until the next call.</summary>
		public override void notifyDataSetChanged ()
		{
			if (mData == null)
				return;
			mData.calcMinMax ();
			var set = mData.getDataSetByIndex (0);
			var sum = set?.getYValueSum () ?? 0f;
			mDrawAngles = set == null ? new float [0] : set.getYVals ().Cast<Entry> ().Select (e => sum == 0 ? 0f : e.getVal () / sum * 360f).ToArray ();
		}

		public override string ToString ()
		{
			var set = mData?.getDataSetByIndex (0);
			if (set == null)
				return "PieChart[no data]";
			var slices = set.getYVals ().Cast<Entry> ().Select ((e, i) =>
				F (e.getVal ()) + " (" + (i < mDrawAngles.Length ? F (mDrawAngles [i]) : "?") + "°, #" + ((uint) set.getColor (i)).ToString ("x8") + ")");
			return "PieChart[slices: " + string.Join (", ", slices) + "; rotation " + F (mRotationAngle)
				+ "; hole " + (mDrawHole ? "on, transparent circle " + F (mTransparentCircleRadius) : "off")
				+ (mTouchEnabled ? "" : "; touch off") + (mLegend.isEnabled () ? "" : "; legend off")
				+ (mDescription.Length > 0 ? "; \"" + mDescription + "\"" : "") + "]";
		}

		static string F (float v) => v.ToString ("0.##", CultureInfo.InvariantCulture);
	}
}
