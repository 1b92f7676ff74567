/*
 * Shows the nuclear mode settings as a full-screen blurred dialog presented over MainViewModel.
 * OnCreateDialog sets the binding context, inflates the bound layout into a plain Dialog on the
 * current top activity and creates the BlurDialogEngine. OnResume then drives that engine. A
 * cancel dismisses and disposes the engine and clears the field, so Dispose acts only on an engine
 * that is still set.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.Res;
using Android.Support.V7.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.AppCompat;
using FR.Welnenia.Lib.Blurdialogfragment;
using MvvmCross.Droid.Views.Attributes;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Binding.BindingContext;

namespace ElraLin.Droid.Views
{
    [MvxDialogFragmentPresentation(fullscreen: true, viewModelType: typeof(MainViewModel))]
    [Register("SettingsNuclearModeView")]
    internal class SettingsNuclearModeView : MvxAppCompatDialogFragment
    {
        private BlurDialogEngine mBlurEngine;

        /// <summary>
        /// Explicit cast of the base view model; it throws InvalidCastException if a view model of
        /// another type is attached.
        /// </summary>
        private new SettingsNuclearModeViewModel ViewModel
        {
            get { return (SettingsNuclearModeViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Parameterless constructor that Android uses to recreate the fragment.
        /// </summary>
        public SettingsNuclearModeView()
        {
        }

        /// <summary>
        /// Used by the Xamarin.Android runtime to wrap an existing Java instance.
        /// </summary>
        protected SettingsNuclearModeView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            this.EnsureBindingContextSet(savedInstanceState);
            // The top activity serves both as the dialog's context and as the surface the engine
            // blurs.
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            var dialog = new Android.App.Dialog(activity, Resource.Style.ThemeOverlay_AppCompat_Dialog_Alert);
            // Inflated without a parent, so the window size set below decides the layout.
            var view = this.BindingInflate(Resource.Layout.SettingsNuclearModeView, null);

            mBlurEngine = new BlurDialogEngine(activity);
            mBlurEngine.Debug(false);
            // Radius 6 blur on a copy scaled down by a factor of 8, with the action bar left sharp
            // and RenderScript used.
            mBlurEngine.SetBlurRadius(6);
            mBlurEngine.SetDownScaleFactor(8);
            mBlurEngine.SetBlurActionBar(false);
            mBlurEngine.SetUseRenderScript(true);

            dialog.SetContentView(view);
            // Show comes before SetLayout, so the size is applied to a window that already exists.
            dialog.Show();

            // The dialog fills the screen.
            dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            return dialog;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Needs the engine from OnCreateDialog; RetainInstance tells it whether the fragment
            // survives configuration changes.
            mBlurEngine.OnResume(RetainInstance);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Order: end the blur, free the engine, then null the field so Dispose skips it.
            mBlurEngine.OnDismiss();
            mBlurEngine.Dispose();
            mBlurEngine = null;
            base.OnCancel(dialog);
        }

        protected override void Dispose(bool disposing)
        {
            // None is left when the dialog was cancelled or never created.
            mBlurEngine?.OnDismiss();
            mBlurEngine?.Dispose();
            base.Dispose(disposing);
        }
    }
}
