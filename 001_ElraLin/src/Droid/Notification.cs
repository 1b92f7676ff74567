using System;
using Android.App;
using Android.Content;

namespace ElraLin.Droid
{
    /// <summary>
    /// Posts status notifications; each one replaces the previous, as they share one id.
    /// </summary>
    public class Notification : INotification
    {
        private const int NotificationId = 1;

        public void create(String title, String text)
        {
            Context context = Application.Context;
            Android.App.Notification n = new Android.App.Notification.Builder(context)
                .SetContentTitle(title)
                .SetContentText(text)
                .SetSmallIcon(Resource.Mipmap.ic_launcher)
                .Build();
            ((NotificationManager)context.GetSystemService(Context.NotificationService)).Notify(NotificationId, n);
        }
    }
}
