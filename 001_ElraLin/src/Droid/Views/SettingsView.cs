/*
 * Places the bound settings layout in MainViewModel's content frame as a fragment. A separate
 * preference fragment carries a settable SettingsViewModel.
 */
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views.Attributes;
using MvvmCross.Binding.Droid.BindingContext;

namespace ElraLin.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("SettingsView")]
    internal class SettingsView : MvxFragment
    {
        /// <summary>
        /// Explicit cast of the base view model; it throws InvalidCastException if a view model of
        /// another type is attached.
        /// </summary>
        public new SettingsViewModel ViewModel
        {
            get { return (SettingsViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            // The binding context must exist before BindingInflate attaches the layout's bindings.
            this.EnsureBindingContextIsSet(savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.SettingsView, container, false);

            return view;
        }
    }

    public class SettingsViewPreferences : PreferenceFragment
    {
        public SettingsViewModel ViewModel { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
