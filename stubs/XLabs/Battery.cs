// Stand-in for XLabs (XLabs.Core / XLabs.Platform.Droid): the device battery, read from the host's battery broadcast.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace XLabs
{
	public class EventArgs<T> : EventArgs
	{
		public EventArgs (T value) { Value = value; }
		public T Value { get; private set; }
	}
}

namespace XLabs.Ioc
{
	/// <summary>XLabs' dependency container (the app only imports the namespace).</summary>
	public interface IDependencyContainer { }
}

namespace XLabs.Platform.Device
{
	public interface IDevice
	{
		IBattery Battery { get; }
	}

	public interface IBattery
	{
		int Level { get; }
		bool Charging { get; }
		event EventHandler<EventArgs<int>> OnLevelChange;
		event EventHandler<EventArgs<bool>> OnChargerStatusChanged;
	}

	public class AndroidDevice : IDevice
	{
		static AndroidDevice current;
		public static IDevice CurrentDevice => current ??= new AndroidDevice ();

		IBattery battery;
		public IBattery Battery => battery ??= new Battery ();
	}

	/// <summary>Reads the sticky ACTION_BATTERY_CHANGED intent and follows its broadcasts.</summary>
	public class Battery : BroadcastReceiver, IBattery
	{
		int level;
		bool charging;

		public Battery ()
		{
			var sticky = Application.Context.RegisterReceiver (this, new IntentFilter (Intent.ActionBatteryChanged));
			level = LevelOf (sticky);
			charging = ChargingOf (sticky);
		}

		static Intent Sticky => Application.Context.RegisterReceiver (null, new IntentFilter (Intent.ActionBatteryChanged));

		/// <summary>Percent (level * 100 / scale), -1 when unknown.</summary>
		public int Level => LevelOf (Sticky);

		public bool Charging => ChargingOf (Sticky);

		public event EventHandler<EventArgs<int>> OnLevelChange;
		public event EventHandler<EventArgs<bool>> OnChargerStatusChanged;

		static int LevelOf (Intent i)
		{
			var scale = i?.GetIntExtra (BatteryManager.ExtraScale, -1) ?? -1;
			var raw = i?.GetIntExtra (BatteryManager.ExtraLevel, -1) ?? -1;
			return scale > 0 && raw >= 0 ? raw * 100 / scale : -1;
		}

		// As XLabs reads it: charging means the battery status is Charging or Full (a full battery on
		// the charger still counts); being plugged in with another status does not.
		static bool ChargingOf (Intent i)
		{
			var status = i?.GetIntExtra (BatteryManager.ExtraStatus, -1) ?? -1;
			return status == (int) BatteryStatus.Charging || status == (int) BatteryStatus.Full;
		}

		public override void OnReceive (Context context, Intent intent)
		{
			int l = LevelOf (intent);
			bool c = ChargingOf (intent);
			if (l != level) {
				level = l;
				OnLevelChange?.Invoke (this, new EventArgs<int> (l));
			}
			if (c != charging) {
				charging = c;
				OnChargerStatusChanged?.Invoke (this, new EventArgs<bool> (c));
			}
		}
	}
}
