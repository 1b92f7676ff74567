/*
 * Adapts the RangeSlider view so its value changes arrive as standard EventHandler events and a
 * disabled slider ignores touch.
 */
using System;

using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

using RangeSlider;


namespace ElraLin.Droid
{
    /// <summary>
    /// Carries one float value; CustomRangeSlider raises its events with EventArgs.Empty rather
    /// than this type.
    /// </summary>
    public class SliderEventArgs : EventArgs
    {
        float _f;

        public SliderEventArgs(float f)
        {
            _f = f;
        }

        public float Value
        {
            get { return _f; }
            set { _f = value; }
        }
    }

    class CustomRangeSlider : RangeSliderView
    {
        int defaultColor;

        /// <summary>
        /// Hides the base float-delegate event and is raised by the constructor's forwarding
        /// handler with EventArgs.Empty, so the new value is not passed on.
        /// </summary>
        public new event EventHandler LeftValueChanged;

        public new event EventHandler RightValueChanged;

        public CustomRangeSlider (Context context, Android.Util.IAttributeSet attributes) : base(context, attributes)
        {
            defaultColor = SolidColor;

            base.LeftValueChanged += delegate (float value)
            {
                var handler = (LeftValueChanged);
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };
            base.RightValueChanged += delegate (float value)
            {
                var handler = (RightValueChanged);
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };

        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Returning false leaves the touch unconsumed, so a disabled slider's thumbs do not
            // move.
            if (!Enabled)
                return false;

            return base.OnTouchEvent(e);
        }


    }
}
