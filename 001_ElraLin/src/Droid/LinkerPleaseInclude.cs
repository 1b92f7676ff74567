/*
 * Holds static references to widget, binding and navigation members that MvvmCross reaches only by
 * reflection, so the Xamarin linker keeps them in a linked build. Each method subscribes to an
 * event, reads or writes a property, or calls a constructor. What the handlers do when they run
 * does not matter, only that the members are referenced.
 */
using System;
using Android.Widget;
using System.Collections.Specialized;
using System.Windows.Input;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.IoC;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using System.ComponentModel;
using Android.App;
using Android.Views;
using Android.Text;

namespace ElraLin.Droid
{
	public class LinkerPleaseInclude
	{
		public void Include(Button button) {
			button.Click += (s, e) => {
				button.Text = button.Text ?? "";
			};
		}

		public void Include(CheckBox checkBox) {
			checkBox.CheckedChange += (sender, args) => {
				// Toggling Checked inside the handler references the CheckedChange event and both
				// the Checked getter and setter.
				checkBox.Checked = !checkBox.Checked;
			};
		}

    public void Include (Switch @switch) {
      @switch.CheckedChange += (sender, args) => {
        @switch.Checked = !@switch.Checked;
      };
    }

		public void Include(View view) {
			view.Click += (s, e) => {
				view.ContentDescription = view.ContentDescription ?? "";
			};
		}

		public void Include(TextView text) {
			text.AfterTextChanged += (sender, args) => {
				text.Text = text.Text ?? "";
			};
			text.Hint = text.Hint ?? "";
		}

		public void Include(CheckedTextView text) {
			text.AfterTextChanged += (sender, args) => {
				text.Text = text.Text ?? "";
			};
			text.Hint = text.Hint ?? "";
		}

		public void Include(CompoundButton cb) {
			cb.CheckedChange += (sender, args) => {
				cb.Checked = !cb.Checked;
			};
		}

		public void Include(SeekBar sb) {
			sb.ProgressChanged += (sender, args) => {
				// Reading and writing Progress keeps both accessors; the +1 only gives the
				// expression something to assign.
				sb.Progress = sb.Progress + 1;
			};
		}

		public void Include(RadioGroup radioGroup) {
			radioGroup.CheckedChange += (sender, args) => {
				radioGroup.Check(args.CheckedId);
			};
		}

		public void Include(RadioButton radioButton) {
			radioButton.CheckedChange += (sender, args) => {
				radioButton.Checked = args.IsChecked;
			};
		}

		public void Include(RatingBar ratingBar) {
			ratingBar.RatingBarChange += (sender, args) => {
				ratingBar.Rating = 0 + ratingBar.Rating;
			};
		}

		public void Include(Activity act)
		{
			act.Title = act.Title ?? "";
		}

		public void Include(INotifyCollectionChanged changed)
		{
			changed.CollectionChanged += (s, e) =>
			{
				// Formatting all five event-args properties keeps each getter reachable.
				var test1 = string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
			};
		}

		public void Include(ICommand command)
		{
			// Passing null references CanExecuteChanged, CanExecute and Execute together.
			command.CanExecuteChanged += (s, e) => { if (command.CanExecute(null)) command.Execute(null); };
		}

		public void Include(MvxPropertyInjector injector)
		{
			// Assigning to the parameter serves only to reference the parameterless constructor.
			injector = new MvxPropertyInjector();
		}

		public void Include(INotifyPropertyChanged changed)
		{
			changed.PropertyChanged += (s, e) => { var test = e.PropertyName; };
		}

		public void Include(MvxTaskBasedBindingContext context)
		{
			context.Dispose();
			// Disposing both the given context and a new one keeps the constructor and Dispose.
			new MvxTaskBasedBindingContext().Dispose();
		}

		public void Include(MvxNavigationService service, IMvxViewModelLoader loader)
		{
			// Constructing with a null first argument is enough to keep this constructor.
			service = new MvxNavigationService(null, loader);
		}
	}
}
