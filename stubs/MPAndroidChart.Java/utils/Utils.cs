// Stands in for the Java side of MPAndroidChart: formatters and value holders (com.github.mikephil.charting.utils).
using Java.Text;
using com.github.mikephil.charting.data;

namespace com.github.mikephil.charting.utils
{
	public interface ValueFormatter
	{
		string getFormattedValue (float value);
	}

	public class PercentFormatter : ValueFormatter
	{
		protected DecimalFormat mFormat = new DecimalFormat ("###,###,##0.0");

		public string getFormattedValue (float value) => mFormat.Format (value) + " %";
	}

	public class PointD
	{
		public double x, y;

		public PointD (double x, double y) { this.x = x; this.y = y; }
	}

	public class SelInfo
	{
		public float val;
		public int dataSetIndex;
		public DataSet dataSet;

		public SelInfo (float val, int dataSetIndex, DataSet dataSet) { this.val = val; this.dataSetIndex = dataSetIndex; this.dataSet = dataSet; }
	}

	public interface ColorFormatter
	{
		int getColor (Entry e, int index);
	}

	/// <summary>Gives each entry its data set's colour at the entry's index.</summary>
	public class DataSetColorFormatter : ColorFormatter
	{
		readonly DataSet mDataSet;

		public DataSetColorFormatter (DataSet dataSet) { mDataSet = dataSet; }
		public int getColor (Entry e, int index) => mDataSet.getColor (index);
	}

	public interface FillFormatter
	{
		float getFillLinePosition (LineDataSet dataSet, LineData data, float chartMaxY, float chartMinY);
	}

	/// <summary>Where the area under a line is filled to: zero when the line crosses it, otherwise the
	/// chart edge on the side away from the line (zero when the data reach past it).</summary>
	public class DefaultFillFormatter : FillFormatter
	{
		public float getFillLinePosition (LineDataSet dataSet, LineData data, float chartMaxY, float chartMinY)
		{
			if (dataSet.getYMax () > 0 && dataSet.getYMin () < 0)
				return 0f;
			float max = data.getYMax () > 0 ? 0f : chartMaxY, min = data.getYMin () < 0 ? 0f : chartMinY;
			return dataSet.getYMin () >= 0 ? min : max;
		}
	}
}
