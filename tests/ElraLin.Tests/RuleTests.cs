/*
 * Tests the charge rules against one PlugServer, started once in the static constructor and
 * reached over loopback. The Vm subclass pins the active device to its own PowerDeviceStorage and
 * turns each HandleCustomCharge pass into a blocking call. Each test writes its Settings values
 * before building a view model. f.Mark and f.Since cut the fixture's captured output so that only
 * lines written during the current test are checked. The "app" collection makes these tests run
 * one at a time with the other tests sharing that fixture, because settings and plug state are
 * global.
 */
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using SmartPlug;
using Xunit;
using static ElraLin.PowerDeviceStatus;

namespace ElraLin.Tests
{
	// The rules the charge jobs rest on, on view models and plugs of their own.
	[Collection ("app")]
	public class RuleTests
	{
		/// <summary>
		/// There is one plug for the whole class, so every test that reads its On flag sets it
		/// first; earlier tests can leave it switched either way.
		/// </summary>
		static readonly PlugServer plug = new PlugServer ("Rule Plug");
		static RuleTests () => plug.Start ();
		/// <summary>
		/// Builds a loopback URL on the plug's HTTP port; the default path is the plug's control
		/// endpoint, and Failed_plug_call passes another path to get an error answer.
		/// </summary>
		static string Control (string path = "/upnp/control/basicevent1") => $"http://127.0.0.1:{plug.HttpPort}{path}";

		readonly AppFixture f;
		public RuleTests (AppFixture f) { this.f = f; }

		// Its plug is a stored-style device at a URL; each charge call is awaited through its closing ChargeStateIcon change.
		sealed class Vm : ChargeViewModel
		{
			/// <summary>
			/// Starts at zero so Wait blocks until the first ChargeStateIcon notification, with one
			/// Release for each notification.
			/// </summary>
			readonly SemaphoreSlim done = new SemaphoreSlim (0);
			public readonly PowerDeviceStorage Dev = new PowerDeviceStorage ();
			public Vm (string url) : base (null) { Dev.controlUrl = url; }
			/// <summary>
			/// The setter is ignored so the base class can never swap in another device, and Dev
			/// stays the device every call uses.
			/// </summary>
			public override PowerDeviceStorage ActiveDevice { get => Dev; set { } }
			/// <summary>
			/// All other notifications are dropped; only the ChargeStateIcon change, taken as the
			/// end of a charge pass, releases the semaphore.
			/// </summary>
			public override void RaisePropertyChanged (PropertyChangedEventArgs e) { if (e.PropertyName == nameof (ChargeStateIcon)) done.Release (); }

			public void At (int level)
			{
				BatteryLevel = level;
				// The pass runs off the test thread and At waits up to five seconds for the icon
				// notification, so a pass that never raises it fails the assertion instead of
				// hanging.
				Task.Run (HandleCustomCharge);
				Assert.True (done.Wait (5000));
			}
		}

		/// <summary>
		/// ChargeMax 80 expects on at level 79 and off at 80 or 81; ChargeMax 120 acts like 100, on
		/// at 99 and off at 100.
		/// </summary>
		[Theory]
		[InlineData (80, 79, true)]
		[InlineData (80, 80, false)]
		[InlineData (80, 81, false)]
		[InlineData (120, 99, true)]
		[InlineData (120, 100, false)]
		public void HandleCustomCharge_against_ChargeMax_and_100 (int max, int level, bool on)
		{
			Settings.Get ("ChargeMax").SetInt (max);
			// The plug starts in the opposite state, so the assertion holds only if the pass
			// actually switched it.
			plug.On = !on;
			using var vm = new Vm (Control ());
			vm.At (level);
			Assert.Equal (on, plug.On);
		}

		[Fact]
		public void Notifications_once_per_transition ()
		{
			f.Quiet ();
			Settings.Get ("EnableNotifications").SetBool (true);
			Settings.Get ("ChargeMax").SetInt (100);
			// Mark records the current output position, and Since (m) later returns only what was
			// written after it.
			int m = f.Mark;
			using var vm = new Vm (Control ());
			// Levels 50, 50, 100, 100, 50 cross the limit three times (start, complete, start
			// again), and the repeated levels must add nothing: five passes give three
			// notifications.
			foreach (int level in new[] { 50, 50, 100, 100, 50 })
				vm.At (level);
			var sent = f.Since (m).Split ('\n').Where (l => l.StartsWith ("notification:")).Select (l => l.Trim ());
			Assert.Equal (new[] { "Started", "Complete!", "Started" }.Select (s => "notification: Wemo Charge: Charging " + s), sent);
		}

		[Theory]
		[InlineData (false, true)]
		[InlineData (true, false)]
		public void No_notification_when_disabled_or_failed (bool enabled, bool reachable)
		{
			f.Quiet ();
			Settings.Get ("EnableNotifications").SetBool (enabled);
			Settings.Get ("ChargeMax").SetInt (100);
			int m = f.Mark;
			// The unreachable case points at port 1 on loopback, so the plug call fails and the
			// device status must become STATUS_FAILED.
			using var vm = new Vm (reachable ? Control () : "http://127.0.0.1:1/");
			vm.At (50);
			Assert.Equal (reachable ? STATUS_SUCCESS : STATUS_FAILED, vm.Dev.status);
			Assert.DoesNotContain ("notification:", f.Since (m));
		}

		/// <summary>
		/// Only an active device with STATUS_SUCCESS and battery 2 shows Charging; battery 3 on a
		/// good plug shows Connected; a failed or inactive device shows Disconnected, and every
		/// case but Charging uses the settings-off icon.
		/// </summary>
		[Theory]
		[InlineData (true, STATUS_SUCCESS, 2, "Charging", "ic_button_custom")]
		[InlineData (true, STATUS_SUCCESS, 3, "Connected", "ic_action_device_settings_off")]
		[InlineData (true, STATUS_FAILED, 2, "Disconnected", "ic_action_device_settings_off")]
		[InlineData (false, STATUS_SUCCESS, 2, "Disconnected", "ic_action_device_settings_off")]
		public void ChargeState_and_icon (bool active, PowerDeviceStatus status, int battery, string state, string icon)
		{
			// The third argument is 1 only when battery is 2, so each case's two battery values
			// stay consistent.
			ActivityThread.SetBattery (60, 100, battery == 2 ? 1 : 0, battery);
			using var vm = new Vm (Control ());
			vm.Dev.active = active;
			vm.Dev.status = status;
			Assert.Equal (state, vm.ChargeState);
			Assert.Equal (icon, vm.ChargeStateIcon);
		}

		[Theory]
		[InlineData ("no answer")]
		[InlineData ("error answer")]
		[InlineData ("cancelled")]
		public void Failed_plug_call (string how)
		{
			plug.On = false;
			// There are three ways to fail: port 1 gives no answer, the /nope path gives an error
			// answer, and an already cancelled token stops the call; each starts from a device
			// whose status is STATUS_SUCCESS.
			var s = new PowerDeviceStorage { status = STATUS_SUCCESS, controlUrl = how == "no answer" ? "http://127.0.0.1:1/" : Control (how == "error answer" ? "/nope" : "/upnp/control/basicevent1") };
			// The returned status and the stored status must both turn to STATUS_FAILED, and the
			// plug must stay off.
			Assert.Equal (STATUS_FAILED, s.device.StartCharging (new CancellationToken (how == "cancelled")).Result);
			Assert.Equal (STATUS_FAILED, s.status);
			Assert.False (plug.On);
		}

		// No plug stored, none is active; then a pass as Enable runs it, the stored plug read again while its call is out: the plug's answer is shown and stored.
		[Fact]
		public async Task Stored_plug_status_follows_its_answers ()
		{
			f.Quiet ();
			Settings.Get ("ChargeMax").SetInt (100);
			ActivityThread.SetBattery (50, 100, 1, 2);
			// Binding to port 0 lets the OS pick a free port, and stopping the listener frees it,
			// so calls there get no answer until the late plug binds to it.
			var free = new TcpListener (IPAddress.Loopback, 0);
			free.Start ();
			int port = ((IPEndPoint) free.LocalEndpoint).Port;
			free.Stop ();
			// A plain ChargeViewModel is used here, not Vm, so ActiveDevice comes from checkDevice
			// reading the database.
			using var vm = new ChargeViewModel (null) { BatteryLevel = 50 };
			vm.checkDevice ();
			// With no row stored yet, checkDevice finds no active device.
			Assert.Null (vm.ActiveDevice);
			var row = new PowerDeviceStorage { active = true, status = STATUS_SUCCESS, controlUrl = $"http://127.0.0.1:{port}/upnp/control/basicevent1" };
			AppFixture.Db.Insert (row);
			f.PlugActive = true;
			using var late = new PlugServer ("Late Plug", 0, port);
			// In the first pass the late plug is not started, so the stored status must become
			// STATUS_FAILED with Disconnected shown; the second pass starts it and expects
			// STATUS_SUCCESS and Charging.
			foreach (var (answers, state) in new[] { (false, "Disconnected"), (true, "Charging") }) {
				if (answers)
					late.Start ();
				// checkDevice runs before and after the charge call, so the view model rereads the
				// stored plug while and after its own call is out.
				await Task.Run (() => { vm.checkDevice (); vm.HandleCustomCharge (); vm.checkDevice (); });
				var status = answers ? STATUS_SUCCESS : STATUS_FAILED;
				// The app's own loop may store its answer first; the state shown must come from this view model's call.
				Assert.True (SpinWait.SpinUntil (() => AppFixture.Db.Get<PowerDeviceStorage> (row.id).status == status && vm.ChargeState == state, 5000), vm.ChargeState);
			}
		}

		[Fact]
		public void Settings_defaults ()
		{
			// The stored value is not a number, so GetInt must fall back to its default.
			new Settings { name = "bad", value = "x" }.Commit ();
			Assert.Equal (7, Settings.GetInt ("absent", 7));
			Assert.Equal (7, Settings.GetInt ("bad", 7));
			Assert.Equal (7, Settings.Get ("bad").GetInt (7));
			// GetBool on an absent setting returns the given default, or false when none is given;
			// a stored false wins over a default of true.
			Assert.True (Settings.Get ("absent").GetBool (true));
			Assert.False (Settings.Get ("absent").GetBool ());
			Settings.Get ("zero").SetBool (false);
			Assert.False (Settings.Get ("zero").GetBool (true));
		}

		[Fact]
		public void Settings_int_cached_until_Refresh ()
		{
			// SetInt returns the setting, so a and b are two objects for the same name.
			var a = Settings.Get ("cached").SetInt (1);
			var b = Settings.Get ("cached");
			Assert.Equal (1, b.GetInt ());
			a.SetInt (2);
			// b keeps the int it read first even after a stores 2, and only Refresh rereads it.
			Assert.Equal (1, b.GetInt ());
			b.Refresh ();
			Assert.Equal (2, b.GetInt ());
		}

		[Fact]
		public void Settings_Commit_inserts_then_updates ()
		{
			var s = new Settings { name = "committed", value = "1" };
			s.Commit ();
			// The first Commit inserts the row and assigns an id; the second, with that id set,
			// updates the same row, so only one row named committed exists.
			Assert.True (s.id > 0);
			s.value = "2";
			s.Commit ();
			Assert.Equal ("2", Assert.Single (AppFixture.Db.Table<Settings> ().Where (x => x.name == "committed")).value);
		}
	}
}
