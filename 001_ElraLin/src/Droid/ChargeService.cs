using Android.App;
using Android.Content;
using Android.OS;

namespace ElraLin.Droid
{
    /// <summary>
    /// Started and bound by MainView; sticky, so charge control keeps a process after the screen
    /// is gone. The work itself runs in ChargeServiceConnection.
    /// </summary>
    [Service]
    public class ChargeService : Android.App.Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return new ChargeServiceBinder(this);
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }
    }

    /// <summary>
    /// Hands the service to the connection that binds it.
    /// </summary>
    public class ChargeServiceBinder : Binder
    {
        public ChargeServiceBinder(ChargeService service)
        {
            Service = service;
        }

        public ChargeService Service { get; private set; }
    }
}
