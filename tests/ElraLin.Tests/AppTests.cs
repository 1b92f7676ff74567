using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using ElraLin.Droid;
using Mono.Upnp;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views.Attributes;
using MvvmCross.Platform;
using Xunit;
using static ElraLin.Tests.AppFixture;

namespace ElraLin.Tests
{
	// One test a job, driven as a user drives the app, then the picker and dialog rules.
	[Collection ("app")]
	public class AppTests
	{
		readonly AppFixture f;
		public AppTests (AppFixture f) { this.f = f; }

		static IMvxNavigationService Nav => Mvx.Resolve<IMvxNavigationService> ();
		/// <summary>
		/// Battery(100, true) passes (100, 100, 1, 5), Battery(50, true) passes (50, 100, 1, 2),
		/// and any level off AC passes 0 and 3 as the last two arguments.
		/// </summary>
		static void Battery (int level, bool ac) => ActivityThread.SetBattery (level, 100, ac ? 1 : 0, ac ? (level >= 100 ? 5 : 2) : 3);
		/// <summary>
		/// Rows of the plug table flagged active; the picker tests expect exactly one.
		/// </summary>
		static PowerDeviceStorage[] Active => Db.Table<PowerDeviceStorage> ().Where (p => p.active).ToArray ();

		/// <summary>
		/// PlugActive is set before the asserts, so a later Quiet clears the table even if this
		/// pick fails; discovery then has up to 8 s to list "Test Plug" before the first row is
		/// picked.
		/// </summary>
		string Pick ()
		{
			f.PlugActive = true;
			return f.Ui (() => {
				Go ("buttonSettings", "buttonDeviceSettings");
				Assert.True (Until (() => ActivityThread.DumpScreen ().Contains ("TextView \"Test Plug\"")));
				((AdapterView) Find ("listDevices")).PerformItemClick (null, 0, 0);
				return Pump ();
			});
		}

		[Fact]
		public void Start_shows_the_tutorial_once_then_the_charge_screen ()
		{
			Assert.Contains ("textViewTutorial \"Hilfe\"", f.FirstScreen);
			// The first launch must have cleared first_run (default true), so the Go below reaches
			// the chart and not the tutorial.
			Assert.False (Mvx.Resolve<IPreferences> ().GetBoolean ("first_run", true));
			Assert.Contains ("#chartBattery", f.Ui (() => Go ()));
			Assert.Equal (3, Db.ExecuteScalar<int> ("select count(*) from sqlite_master where name in ('PowerDeviceStorage', 'Settings', 'LogRecord')"));
		}

		[Fact]
		public void Tutorial_leads_on_to_the_charge_screen ()
		{
			Assert.Contains ("textViewTutorial \"Hilfe\"", f.Ui (() => Go ("buttonShare", "buttonTutorial")));
			Assert.Contains ("#chartBattery", f.Ui (() => Tap ("buttonCharge")));
		}

		[Fact]
		public void Charge_screen_shows_the_level_the_ad_and_the_modes ()
		{
			int m = f.Mark;
			var s = f.Ui (() => { Battery (30, false); return Go (); });
			Assert.Contains ("textViewPercentageValue \"30\"", s);
			// Each percent is 3.6° of the pie, so the slices for 30% are 30 × 3.6 = 108° and 70 ×
			// 3.6 = 252°.
			Assert.Contains ("slices: 30 (108°, #ffc4f027), 70 (252°, #ff3a3a3a)", s);
			// The slice since the mark includes the launch inside Go, so the interstitial must
			// come from this start.
			Assert.Contains ("ad: interstitial shown", f.Since (m));
			Assert.Contains ("slices: 60 (216°, #ffc4f027), 40 (144°, #ff3a3a3a)", f.Ui (() => { Battery (60, false); return Pump (); }));
			f.Ui (() => Tap ("buttonCustomMode"));
			Assert.Contains ("sound: charge_started", f.Since (m));
		}

		[Fact]
		public void Charge_control_switches_the_plug_at_ChargeMax ()
		{
			// Notifications are on, the limit is 100% and the plug starts off, so the first assert
			// sees the app itself switch the plug on.
			Settings.Get ("EnableNotifications").SetBool (true);
			Settings.Get ("ChargeMax").SetInt (100);
			f.Plug.On = false;
			Pick ();
			int m = f.Mark;
			// At 50% on AC, below the 100% limit, the plug must go on and the start notification
			// must appear; Until allows up to 8 s for both.
			Assert.True (f.Ui (() => { Battery (50, true); Go (); return Until (() => f.Plug.On && f.Since (m).Contains ("notification: Wemo Charge: Charging Started")); }));
			// At 100% the plug must go off and the completion notification must appear.
			Assert.True (f.Ui (() => { Battery (100, true); return Until (() => !f.Plug.On && f.Since (m).Contains ("notification: Wemo Charge: Charging Complete!")); }));
		}

		[Fact]
		public void Settings_screen_stores_the_notifications_switch ()
		{
			Settings.Get ("EnableNotifications").SetBool (true);
			Assert.Contains ("switchNotifications \"Notifications\" [on]", f.Ui (() => Go ("buttonSettings")));
			f.Ui (() => { ((CompoundButton) Find ("switchNotifications")).Checked = false; return Pump (); });
			// Each read passes a default opposite to the expected value, so a value that was never
			// stored cannot pass.
			Assert.False (Settings.Get ("EnableNotifications").GetBool (true));
			f.Ui (() => { ((CompoundButton) Find ("switchNotifications")).Checked = true; return Pump (); });
			Assert.True (Settings.Get ("EnableNotifications").GetBool (false));
		}

		[Fact]
		public void Plug_picker_stores_the_chosen_plug_as_active ()
		{
			// Empties the plug table, so Assert.Single below counts only this pick.
			f.Quiet ();
			Assert.DoesNotContain ("#listDevices", Pick ());
			var p = Assert.Single (Active);
			Assert.Equal ("Test Plug", p.name);
			Assert.Equal ($"http://127.0.0.1:{f.Plug.HttpPort}/upnp/control/basicevent1", p.controlUrl);
			Assert.Contains ("textViewChargeState \"Connected\"", f.Ui (() => { Battery (50, false); return Go (); }));
		}

		[Theory]
		[InlineData ("buttonCustomModeSettings", "rangeSliderChargeMax", "textViewChargeMax", "ChargeMax")]
		[InlineData ("buttonNightModeSettings", "editTextNightModeTime", "textViewNightModeTime", "NightModeTime")]
		[InlineData ("buttonNuclearModeSettings", "editTextNuclearTime", "textViewNuclearTime", "NuclearTime")]
		public void Settings_dialog_blurs_and_stores_its_value (string open, string input, string shown, string name)
		{
			// Every row starts at 70, so the dialog must open showing "70"; then 90 is entered
			// through the row's input: the slider's right thumb for ChargeMax, the text for the
			// two times.
			Settings.Get (name).SetInt (70);
			int m = f.Mark;
			Assert.Contains ($"{shown} \"70\"", f.Ui (() => Go ("buttonSettings", open)));
			Assert.Contains ("blur: drawn over MainView (radius 6, down-scale 8", f.Since (m));
			var s = f.Ui (() => {
				if (Find (input) is RangeSlider.RangeSliderView r) r.RightValue = 90; else ((TextView) Find (input)).Text = "90";
				return Tap ("buttonClose");
			});
			Assert.Equal (90, Settings.GetInt (name));
			// After close the input must be gone from the screen.
			Assert.DoesNotContain ("#" + input, s);
			Assert.Contains ("blur: removed from MainView", f.Since (m));
		}

		[Fact]
		public void Share_screen_shows_the_version_and_opens_the_links ()
		{
			int m = f.Mark;
			// All four link taps run in one Go, so one log slice holds all four intents.
			Assert.Contains ("textViewVersion \"Wemo Charge 1.0\"", f.Ui (() => Go ("buttonShare", "buttonEmailUs", "buttonLikeUs", "buttonViewPage", "buttonPrivacyPolicy")));
			var log = f.Since (m);
			Assert.Contains ("intent: android.intent.action.SEND to=support@charger-app.example subject=Wemo Charge support email", log);
			Assert.Contains ("intent: android.intent.action.VIEW https://facebook.com/chargerapp", log);
			Assert.Contains ("intent: android.intent.action.VIEW https://plus.google.com/+chargerapp", log);
			Assert.Contains ("intent: android.intent.action.VIEW https://www.charger-app.example/privacy-policy", log);
		}

		[Fact]
		public void Night_and_nuclear_modes_show_the_free_version_notice ()
		{
			var s = f.Ui (() => Go ("buttonNightMode", "buttonNuclearMode"));
			// Both taps leave a free-version dialog whose title and message match, so the pattern
			// is found twice, and the night and nuclear icons stay in their off images.
			Assert.Equal (2, Regex.Matches (s, "#title \"Kostenlos\"\\s+TextView #message \"Kostenlos\"").Count);
			Assert.Contains ("imageViewNightMode <image:ic_button_night_off>", s);
			Assert.Contains ("imageViewNuclearMode <image:ic_button_nuclear_off>", s);
			Assert.Contains ("imageViewCustomMode <image:ic_button_custom>", s);
		}

		[Fact]
		public void Platform_services_answer ()
		{
			int m = f.Mark;
			var s = f.Ui (() => {
				Go ();
				Mvx.Resolve<IPreferences> ().SetBoolean ("seen", true);
				Assert.True (Mvx.Resolve<IPreferences> ().GetBoolean ("seen"));
				Assert.Equal ("1.0", Mvx.Resolve<IVersion> ().GetVersion ());
				Assert.Equal ("Wemo Charge", Mvx.Resolve<IVersion> ().ApplicationName ());
				Battery (40, true);
				Assert.True (Mvx.Resolve<IBatteryExtra> ().IsPluggedIn ());
				Battery (40, false);
				Assert.False (Mvx.Resolve<IBatteryExtra> ().IsPluggedIn ());
				Assert.Equal ("Einstellungen", Mvx.Resolve<ILocalize> ().GetString ("SettingsText"));
				// With the default locale changed, the same string must come back, and finally
				// restores en-US so later tests see the usual locale.
				Java.Util.Locale.Default = Java.Util.Locale.ForLanguageTag ("zh-Hans-CN");
				try {
					Assert.Equal ("Einstellungen", Mvx.Resolve<ILocalize> ().GetString ("SettingsText"));
				} finally {
					Java.Util.Locale.Default = new Java.Util.Locale ("en", "US");
				}
				Mvx.Resolve<ISoundEffect> ().PlaySound (SoundEffectID.SOUND_EFFECT_CLICK);
				Mvx.Resolve<INotification> ().create ("Title", "Text");
				Mvx.Resolve<IAdvertisments> ().ShowInterstitial ();
				Mvx.Resolve<IDialog> ().ShowURL ("Note", "See", "https://example.org");
				return Pump ();
			});
			// The dialog message is the text and the link joined by a newline.
			Assert.Contains (@"#message ""See\nhttps://example.org""", s);
			var log = f.Since (m);
			Assert.Contains ("sound: charge_started", log);
			Assert.Contains ("notification: Title: Text", log);
			// Two interstitials: one from the launch inside Go and one from the direct
			// ShowInterstitial call.
			Assert.Equal (2, Regex.Matches (log, "ad: interstitial shown").Count);
		}

		[Fact]
		public void A_second_pick_leaves_one_plug_active ()
		{
			f.Quiet ();
			f.PlugActive = true;
			var item = new PowerDeviceItem { Announcement = new DeviceAnnouncement (null, null, new Uri ($"http://127.0.0.1:{f.Plug.HttpPort}/setup.xml")) };
			var vm = new SettingsDeviceViewModel (Nav);
			f.Ui (() => { vm.SelectDevice.Execute (item); vm.SelectDevice.Execute (item); return Pump (0.2); });
			// The only active row must have the highest id stored under "Test Plug", which is the
			// row from the second pick.
			Assert.Equal (Db.Table<PowerDeviceStorage> ().Where (p => p.name == "Test Plug").Max (p => p.id), Assert.Single (Active).id);
		}

		// Cancelled by Back, the view's engine is released; the view disposed later, or never shown, has nothing left to release.
		[Theory]
		[InlineData ("buttonCustomModeSettings")]
		[InlineData ("buttonNightModeSettings")]
		[InlineData ("buttonNuclearModeSettings")]
		[InlineData ("buttonDeviceSettings")]
		public void A_settings_dialog_cancelled_then_disposed (string open)
		{
			int m = f.Mark;
			var view = f.Ui (() => {
				Go ("buttonSettings", open);
				// The last dialog fragment of the top activity is the one that was just opened.
				var shown = ActivityThread.TopActivity.FragmentManager.Fragments.OfType<DialogFragment> ().Last ();
				ActivityThread.Back ();
				Pump ();
				return shown;
			});
			Assert.Contains ("blur: removed", f.Since (m));
			// An exception from either Dispose fails the test.
			view.Dispose ();
			((IDisposable) Activator.CreateInstance (view.GetType (), true)).Dispose ();
		}

		[Fact]
		public void A_dialog_closed_twice_is_dismissed_once ()
		{
			var vm = new SettingsNightModeViewModel (Nav);
			// CloseFragmentDialog is protected, so it is reached through reflection on the app's
			// presenter, with a default attribute as its second argument.
			var close = typeof (CustomViewPresenter).GetMethod ("CloseFragmentDialog", BindingFlags.NonPublic | BindingFlags.Instance);
			object[] args = { vm, new MvxDialogFragmentPresentationAttribute () };
			int m = f.Mark;
			Assert.Contains ("#editTextNightModeTime", f.Ui (() => { Go (); Nav.Navigate (vm); return Pump (); }));
			// The first close must return true and the second false, and the log must show a
			// single blur removal, so the second close dismisses nothing.
			Assert.True (f.Ui (() => (bool) close.Invoke (Mvx.Resolve<IMvxViewPresenter> (), args)));
			Assert.False (f.Ui (() => (bool) close.Invoke (Mvx.Resolve<IMvxViewPresenter> (), args)));
			Assert.DoesNotContain ("#editTextNightModeTime", f.Ui (() => Pump ()));
			Assert.Single (Regex.Matches (f.Since (m), "blur: removed"));
		}
	}
}
