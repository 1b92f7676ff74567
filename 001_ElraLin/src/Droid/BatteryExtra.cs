using Android.App;
using Android.Content;
using Android.OS;

namespace ElraLin.Droid
{
    public class BatteryExtra : IBatteryExtra
    {
        /// <summary>
        /// Registering a null receiver only returns the sticky battery broadcast; nothing stays
        /// registered.
        /// </summary>
        public bool IsPluggedIn()
        {
            // gets battery information
            Intent intent = Application.Context.RegisterReceiver(null, new IntentFilter(Intent.ActionBatteryChanged));

            // get plugged state 
            var plugged = (BatteryPlugged)intent.GetIntExtra(BatteryManager.ExtraPlugged, -1);

            // return wether powerstate is one of connected to a charger
            return plugged == BatteryPlugged.Ac || plugged == BatteryPlugged.Usb || plugged == BatteryPlugged.Wireless;
        }
    }
}
