/*
 * Extends the AppCompat presenter in two ways. Activities whose view type carries NoHistory start
 * as a fresh task that clears the back stack. Closing a dialog view model dismisses, disposes and
 * forgets its fragment.
 */
using System.Collections.Generic;
using System.Reflection;
using Android.Support.V4.App;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Droid.Views.Presenters;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using Android.App;

using Java.Lang;
using Android.Content;


namespace ElraLin.Droid
{
	public class CustomViewPresenter : MvxAppCompatViewPresenter
	{
    public CustomViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
		{
		}


    protected override Intent CreateIntentForRequest (MvvmCross.Core.ViewModels.MvxViewModelRequest request)
    {
      var intent = base.CreateIntentForRequest (request);

      ActivityAttribute activity_att = null;
      try{
        // Any failure to find the view type or its attribute is swallowed, leaving the base intent
        // unchanged.
        activity_att = base.ViewsContainer.GetViewType (request.ViewModelType).GetCustomAttribute<ActivityAttribute> (true);
      }
      catch{
      }

      if (activity_att != null)
      {
        if (activity_att.NoHistory)
          intent.AddFlags (ActivityFlags.NewTask | ActivityFlags.ClearTask);
      }

      return intent;
    }

		#region Dialog
		// overriden to be able to close dialogs
		protected override bool CloseFragmentDialog (IMvxViewModel viewModel, MvvmCross.Droid.Views.Attributes.MvxDialogFragmentPresentationAttribute attribute)
		{
			if (Dialogs.ContainsKey (viewModel))
			{
				var dialog = Dialogs[viewModel];

        // Allowing state loss lets the close succeed even after the activity has saved its
        // instance state.
        dialog.DismissAllowingStateLoss ();
        dialog.Dispose ();

				Dialogs.Remove (viewModel);
				return true;
			}
			// False tells the caller that no tracked dialog belonged to this view model.
			return false;
		}
		#endregion
	}
}
