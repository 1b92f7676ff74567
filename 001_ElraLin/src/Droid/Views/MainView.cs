/*
 * Main activity that hosts the fragment views and keeps ChargeService running. OnCreate
 * initialises MvvmCross, then starts and binds the service through the shared IServiceConnection.
 * OnRestart starts and binds it again. OnDestroy only unbinds, so the started service keeps
 * running after the activity goes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Content.Res;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Support.V4.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platform.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;

namespace ElraLin.Droid.Views
{
    /// <summary>
    /// NoHistory keeps the activity out of the back stack, and the filter lets intents with the
    /// elralin scheme launch it.
    /// </summary>
    [Activity(Label = "Wemo Charge", Theme = "@style/CustomThemeMain", NoHistory = true)]
    [IntentFilter(new[] { Intent.ActionMain }, DataScheme = "elralin", DataHost = "")]
    public class MainView : MvxAppCompatActivity<MainViewModel>
    {
        private Intent svcIntent;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // MvvmCross setup must be finished before Mvx.Resolve below can find the connection.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(this.ApplicationContext).EnsureInitialized();

            var svcConn = (ChargeServiceConnection)Mvx.Resolve<IServiceConnection>();
            svcIntent = new Intent(this, typeof(ChargeService));

            // The service is started before binding because bind flags of 0 do not create the
            // service themselves.
            StartService(svcIntent);
            BindService(svcIntent, svcConn, 0);

            this.SetContentView(Resource.Layout.MainView);

            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            var svcConn = (ChargeServiceConnection)Mvx.Resolve<IServiceConnection>();
            var svcIntent = new Intent(this, typeof(ChargeService));

            StartService(svcIntent);
            BindService(svcIntent, svcConn, 0);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            var svcConn = (ChargeServiceConnection)Mvx.Resolve<IServiceConnection>();
            // Releases the binding made in OnCreate or OnRestart; this does not stop the service.
            this.UnbindService(svcConn);
        }
    }
}
