// Stand-in for Android.Widget (text, buttons, checkables, images, layouts, lists and adapters, seek/rating bars, radio groups, toasts) and Android.Text event args.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		string text = "";
		Color? textColor;

		public TextView (Context context, IAttributeSet attrs = null) : base (context, attrs) { text = Str (attrs, "text") ?? ""; Hint = Str (attrs, "hint"); }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// A change raises TextChanged and AfterTextChanged (the same text raises nothing).
		public virtual string Text
		{
			get => text;
			set {
				// Assigning the same text returns before any event, whereas Android's setText
				// notifies its text watchers on every call; there is also no before-text-changed
				// event here.
				if ((value ??= "") == text)
					return;
				var before = text;
				text = value;
				TextChanged?.Invoke (this, new TextChangedEventArgs (value, 0, before.Length, value.Length));
				AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (value));
			}
		}

		public virtual string Hint { get; set; }
		public virtual float TextSize { get; set; } = 14;
		public virtual Typeface Typeface { get; set; }
		/// <summary>
		/// The style argument is ignored, whereas Android applies it and fakes bold or italic when
		/// the typeface lacks them.
		/// </summary>
		public virtual void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;
		public virtual void SetTextColor (Color color) => textColor = color;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		internal override void Describe (StringBuilder sb)
		{
			sb.Append (text != "" ? " \"" + text.Replace ("\n", "\\n") + "\"" : Hint != null ? " hint:\"" + Hint + "\"" : "").Append (textColor != null ? " color=" + textColor : "");
			base.Describe (sb);
		}
	}

	public partial class EditText : TextView { public EditText (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class Button : TextView { public Button (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }

	public abstract partial class CompoundButton : Button
	{
		bool isChecked;

		protected CompoundButton (Context context, IAttributeSet attrs = null) : base (context, attrs) { isChecked = Attr (attrs, "checked") == "true"; }

		// A change raises CheckedChange.
		public virtual bool Checked
		{
			get => isChecked;
			set {
				if (value == isChecked)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public virtual void Toggle () => Checked = !Checked;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		// As on a device: a click toggles, then reaches the click listeners.
		public override bool PerformClick ()
		{
			// Android's CompoundButton toggles on every performClick, enabled or not, and returns
			// whether a click listener ran; here a disabled button does not toggle, and an enabled
			// one reports true even with no listener.
			if (Enabled)
				Toggle ();
			return base.PerformClick () || Enabled;
		}

		internal override void Describe (StringBuilder sb) { base.Describe (sb); sb.Append (isChecked ? " [on]" : " [off]"); }

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public partial class CheckBox : CompoundButton { public CheckBox (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class Switch : CompoundButton { public Switch (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class ToggleButton : CompoundButton { public ToggleButton (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }

	public partial class RadioButton : CompoundButton
	{
		public RadioButton (Context context, IAttributeSet attrs = null) : base (context, attrs) { }
		public override void Toggle () => Checked = true;

		public override bool Checked
		{
			get => base.Checked;
			set {
				base.Checked = value;
				if (value && Parent is RadioGroup group)
					group.Check (Id);
			}
		}
	}

	public partial class CheckedTextView : TextView
	{
		public CheckedTextView (Context context, IAttributeSet attrs = null) : base (context, attrs) { Checked = Attr (attrs, "checked") == "true"; }
		public virtual bool Checked { get; set; }
		internal override void Describe (StringBuilder sb) { base.Describe (sb); sb.Append (Checked ? " [on]" : " [off]"); }
	}

	// Knows the name of the drawable it shows.
	public partial class ImageView : View
	{
		string drawable;
		public ImageView (Context context, IAttributeSet attrs = null) : base (context, attrs) { drawable = Attr (attrs, "src")?.Split ('/').Last (); }
		public virtual void SetImageResource (int resId) => drawable = resId == 0 ? null : Resources.Instance.GetResourceEntryName (resId);
		public virtual void SetImageDrawable (Drawable drawable) => this.drawable = drawable?.Name;
		internal override void Describe (StringBuilder sb) { sb.Append (drawable != null ? " <image:" + drawable + ">" : ""); base.Describe (sb); }
	}

	public partial class ImageButton : ImageView { public ImageButton (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class LinearLayout : ViewGroup { public LinearLayout (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class FrameLayout : ViewGroup { public FrameLayout (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class RelativeLayout : ViewGroup { public RelativeLayout (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }
	public partial class ScrollView : FrameLayout { public ScrollView (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }

	public partial interface IListAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		internal event Action Changed;
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	// Its children are the adapter's views, rebuilt (reusing the old ones) when the adapter changes.
	public abstract partial class AdapterView : ViewGroup
	{
		IListAdapter adapter;

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public virtual IListAdapter Adapter
		{
			get => adapter;
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= Refresh;
				if ((adapter = value) is BaseAdapter now)
					now.Changed += Refresh;
				Refresh ();
			}
		}

		void Refresh ()
		{
			var old = Enumerable.Range (0, ChildCount).Select (GetChildAt).ToList ();
			RemoveAllViews ();
			// Every item gets a child view here, whereas an Android ListView creates views only
			// for the rows on screen.
			for (int i = 0; i < (adapter?.Count ?? 0); i++)
				AddView (adapter.GetView (i, i < old.Count ? old [i] : null, this));
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public bool PerformItemClick (View view, int position, long id)
		{
			// Android's performItemClick does no range check and passes the given view unchanged;
			// here a bad position throws, and a null view is replaced by the child at that
			// position.
			if (position < 0 || position >= (adapter?.Count ?? 0))
				throw new ArgumentOutOfRangeException (nameof (position), "no item " + position);
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view ?? GetChildAt (position), position, id));
			return ItemClick != null;
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract partial class AbsListView : AdapterView { protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { } }
	public partial class ListView : AbsListView { public ListView (Context context, IAttributeSet attrs = null) : base (context, attrs) { } }

	public partial class SeekBar : View
	{
		int progress, max;

		public SeekBar (Context context, IAttributeSet attrs = null) : base (context, attrs)
		{
			max = int.TryParse (Attr (attrs, "max"), out var m) ? m : 100;
			progress = int.TryParse (Attr (attrs, "progress"), out var p) ? Math.Clamp (p, 0, max) : 0;
		}

		public int Max { get => max; set { max = Math.Max (0, value); Progress = progress; } }

		// A change raises ProgressChanged.
		public int Progress
		{
			get => progress;
			set {
				if ((value = Math.Clamp (value, 0, max)) == progress)
					return;
				progress = value;
				ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, value, false));
			}
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		internal override void Describe (StringBuilder sb) { sb.Append (" " + progress + "/" + max); base.Describe (sb); }

		public partial class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	public partial class RatingBar : View
	{
		float rating;

		public RatingBar (Context context, IAttributeSet attrs = null) : base (context, attrs) { }

		// A change raises RatingBarChange.
		public float Rating
		{
			get => rating;
			set {
				// Any value is stored as given, whereas Android clamps the rating to the number of
				// stars and rounds it to the step size.
				if (value == rating)
					return;
				rating = value;
				RatingBarChange?.Invoke (this, new RatingBarChangeEventArgs (this, value, false));
			}
		}

		public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;
		internal override void Describe (StringBuilder sb) { sb.Append (" rating=" + rating.ToString (CultureInfo.InvariantCulture)); base.Describe (sb); }

		public partial class RatingBarChangeEventArgs : EventArgs
		{
			public RatingBarChangeEventArgs (RatingBar ratingBar, float rating, bool fromUser) { RatingBar = ratingBar; Rating = rating; FromUser = fromUser; }
			public RatingBar RatingBar { get; }
			public float Rating { get; }
			public bool FromUser { get; }
		}
	}

	// Keeps one of its RadioButtons checked.
	public partial class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context, IAttributeSet attrs = null) : base (context, attrs) { }

		public int CheckedRadioButtonId { get; private set; } = View.NoId;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public void Check (int id)
		{
			if (id == CheckedRadioButtonId)
				return;
			CheckedRadioButtonId = id;
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton r)
					r.Checked = r.Id == id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (this, id));
		}

		public override void AddView (View child, int index)
		{
			base.AddView (child, index);
			if (child is RadioButton r && r.Checked)
				Check (r.Id);
		}

		public partial class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (RadioGroup group, int checkedId) { Group = group; CheckedId = checkedId; }
			public RadioGroup Group { get; }
			public int CheckedId { get; }
		}
	}

	public enum ToastLength { Short = 0, Long = 1 }

	public partial class Toast : Java.Lang.Object
	{
		string text;
		/// <summary>
		/// The context and duration are ignored, and Show prints the text instead of displaying it.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { text = text };
		public virtual void Show () => ActivityThread.Print ("toast: " + text);
	}
}

namespace Android.Text
{
	public partial class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs (string editable) { Editable = editable; }
		public string Editable { get; }
	}

	public partial class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}
}
