/*
 * Places the bound tutorial layout for TutorialViewModel in MainViewModel's content frame, without
 * adding it to the back stack.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views.Attributes;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Binding.Droid.BindingContext;

namespace ElraLin.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = false)]
    [Register("TutorialView")]
    internal class TutorialView : MvxFragment<TutorialViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet(savedInstanceState);
            // Inflated against the container but not attached to it; the fragment manager attaches
            // the returned view.
            var view = this.BindingInflate(Resource.Layout.TutorialView, container, false);

            return view;
        }
    }
}
