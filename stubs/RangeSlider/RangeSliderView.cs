// Stand-in for the RangeSlider component (RangeSliderView): a two-thumb slider between MinValue and MaxValue.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace RangeSlider
{
	public delegate void ValueChangedEventHandler (float value);

	/// <summary>
	/// Unlike the RangeSlider component, this stub draws nothing and ignores touch, so its values
	/// change only when code sets them.
	/// </summary>
	public class RangeSliderView : View
	{
		float left, right = 100;

		public RangeSliderView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public event ValueChangedEventHandler LeftValueChanged;
		public event ValueChangedEventHandler RightValueChanged;

		public float MinValue { get; set; } = 0;
		public float MaxValue { get; set; } = 100;

		/// <summary>The colour of the bar between the thumbs.</summary>
		public int SolidColor { get; set; } = unchecked ((int) 0xff33b5e5);

		public float LeftValue {
			get => left;
			set => Set (ref left, value, LeftValueChanged);
		}

		public float RightValue {
			get => right;
			set => Set (ref right, value, RightValueChanged);
		}

		void Set (ref float field, float value, ValueChangedEventHandler changed)
		{
			value = Math.Clamp (value, MinValue, MaxValue);
			if (field == value)
				return;
			field = value;
			Invalidate ();
			changed?.Invoke (value);
		}

		public override string ToString () => FormattableString.Invariant ($"RangeSliderView {left}..{right} of {MinValue}..{MaxValue}");
	}
}
