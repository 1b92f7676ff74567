/*
 * Places the bound share layout in MainViewModel's content frame, without adding it to the back
 * stack.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Droid.Views.Attributes;

namespace ElraLin.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = false)]
    [Register("ShareView")]
    internal class ShareView : MvxFragment
    {
        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet(savedInstanceState);
            // Inflated against the container but not attached to it; the fragment manager attaches
            // the returned view.
            var view = this.BindingInflate(Resource.Layout.ShareView, container, false);

            return view;
        }
    }
}
