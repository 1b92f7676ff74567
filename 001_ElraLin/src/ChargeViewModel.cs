/*
 * Tracks the phone battery and a stored power device, and switches the device on or off to hold
 * the battery at a set charge level. The constructor loads settings and subscribes to battery
 * events. Enable then polls: it re-reads settings, picks the newest active device with
 * checkDevice, and calls handleChargeLogic. Because ChargeMode is fixed at 1, that call always
 * goes to HandleCustomCharge. StartCharging and StopCharging share delayToken with Delay, use the
 * state field so each start or finish notification is posted once, and raise the ChargeState and
 * ChargeStateIcon bindings. Cancel stops the loop through that token, UpdateModel issues a fresh
 * token, and Dispose detaches the battery handlers.
 */
using System;
using MvvmCross.Core.Navigation;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using Android.Util;
using System.Windows.Input;
using Android.App;
using XLabs;
using XLabs.Platform.Device;
using Android.OS;
using Android.Content;
using Android.Runtime;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.Color;


namespace ElraLin
{
    public class ChargeViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Battery source taken from the resolved IDevice; its level and charger events drive
        /// BatteryLevel and the charge-state bindings.
        /// </summary>
        private IBattery _battery = null;
        private IBatteryExtra _batteryExtra = null;
        /// <summary>
        /// Field initializers run before the constructor body, and Settings.Get queries the
        /// resolved SQLiteConnection, so that connection must already be registered when this view
        /// model is built.
        /// </summary>
        Settings enableNotifications = Settings.Get("EnableNotifications");

        /// <summary>
        /// Loaded by name in the constructor and re-read by RefreshModel; a name with no stored row
        /// yields an unsaved Settings with id 0.
        /// </summary>
        private Settings chargeMode = null;
        private Settings nuclearTime = null;
        private Settings ChargeMax = null;
        private Settings NightModeTime = null;
        private Settings nuclearStartTime = null;

        /// <summary>
        /// Shared by StartCharging, StopCharging and Delay; cancelling it ends Enable's loop and
        /// interrupts a pending wait. PopulateModel replaces it with a new source.
        /// </summary>
        private CancellationTokenSource delayToken;

        private const int Frequency = 5; // 5 second frequency for checking battery / device

        private readonly IMvxNavigationService _navigationService;

        enum ChargeNotifyState
        {
            CHARGE_STATE_FINISHED,
            CHARGE_STATE_STARTED
        }
        /// <summary>
        /// Starts as CHARGE_STATE_FINISHED, the enum's first member, so the first successful start
        /// can notify; after that, start and complete notifications alternate.
        /// </summary>
        private ChargeNotifyState state;
        
       
        public ChargeViewModel(IMvxNavigationService navigationService)
        {
            
            if (navigationService != null)
            {
                _navigationService = navigationService;
            }
            
            chargeMode = Settings.Get("ChargeMode");
            nuclearTime = Settings.Get("NuclearTime");
            ChargeMax = Settings.Get("ChargeMax");
            NightModeTime = Settings.Get("NightModeTime");
            nuclearStartTime = Settings.Get("NuclearStartTime");

            // The setter on the next-but-one line sees the value already stored in _batteryLevel
            // and raises nothing; a negative reading such as -1 is then replaced by 50 in the
            // field only, with no change notification.
            _battery = Mvx.Resolve<IDevice>().Battery;
            _batteryLevel = _battery.Level;
            BatteryLevel = _battery.Level;
            if (_batteryLevel < 0)
            {
                _batteryLevel = 50;
            }
            _batteryExtra = Mvx.Resolve<IBatteryExtra>();

            // These handlers keep this instance referenced by the battery until Dispose removes
            // them.
            _battery.OnLevelChange += batteryMeasureChange;
            _battery.OnChargerStatusChanged += chargeStatusChange;
            PopulateModel();
        }
        /// <summary>
        /// Negative readings become 50, so HandleCustomCharge compares the charge limit against 50
        /// and never against a negative level.
        /// </summary>
        void batteryMeasureChange(object sender, XLabs.EventArgs<int> value)
        {
            if (value.Value < 0)
            {
                BatteryLevel = 50;
            }
            else
            {
                BatteryLevel = value.Value;
            }

            
        }
        /// <summary>
        /// Both bindings read _battery.Charging, so a plug or unplug event changes what they
        /// return.
        /// </summary>
        void chargeStatusChange(object sender, XLabs.EventArgs<bool> value)
        {
            // need to refresh icon
            RaisePropertyChanged(() => ChargeStateIcon);
            RaisePropertyChanged(() => ChargeState);
        }

        private void PopulateModel()
        {
            delayToken = new CancellationTokenSource();
            
        }
        
        public void Dispose()
        {
            _battery.OnLevelChange -= batteryMeasureChange;
            _battery.OnChargerStatusChanged -= chargeStatusChange;
	    }

        /// <summary>
        /// Cancellation happens one second after the call, not at once; any exception thrown while
        /// scheduling it is ignored.
        /// </summary>
        public void Cancel()
        {
            try
            {
                delayToken.CancelAfter(1000);
            }
            catch (Exception)
            {

            }
            
        }

        /// <summary>
        /// Settings are re-read before bindings are raised so the bindings see fresh values; the
        /// new token lets a later Enable run after an earlier Cancel.
        /// </summary>
        public void UpdateModel()
        {
            RefreshModel();
            RaiseAllPropertiesChanged();
            PopulateModel();
        }

        private void RefreshModel()
        {
            enableNotifications.Refresh();
            chargeMode.Refresh();
            nuclearTime.Refresh();
            nuclearStartTime.Refresh();
            ChargeMax.Refresh();
            NightModeTime.Refresh();
        }

        /// <summary>
        /// The setter discards its value, so the mode-0 and mode-2 branches in the icon, color,
        /// state and IsNuclearCharging checks evaluate false.
        /// </summary>
        public int ChargeMode {
            get { return 1;  /* always custom mode */  }
            set {
               }
            }

        /// <summary>
        /// Like NuclearMode, it calls Trial.ShowNotice(false) and does not change ChargeMode; each
        /// read of these command properties builds a new MvxCommand.
        /// </summary>
        public ICommand NightMode
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Trial.ShowNotice(false);
                });
            }
        }

        

        public ICommand CustomMode
        {
            get { return new MvxCommand(() =>
                {
                    Mvx.Resolve<ISoundEffect>().PlaySound(SoundEffectID.SOUND_EFFECT_CLICK);
                    ChargeMode = 1;
                });
            }
        }


        public ICommand NuclearMode
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Trial.ShowNotice(false);
                });
            }
        }

        /// <summary>
        /// Each mode icon uses its plain name when that mode is selected and the "_off" variant
        /// otherwise.
        /// </summary>
        public string NightModeIcon
        {
            get { return (ChargeMode == 0)  ? "ic_button_night" : "ic_button_night_off"; }
        }

        public string CustomModeIcon
        {
            get { 
                    return (ChargeMode == 1)  ? "ic_button_custom" : "ic_button_custom_off";
            }
        }


        public string NuclearModeIcon
        {
            get { return (ChargeMode == 2) ? "ic_button_nuclear" : "ic_button_nuclear_off"; }
        }

        /// <summary>
        /// The first color marks the selected mode's button and the second is used for the others.
        /// </summary>
        public MvxColor NightModeColor
        {
            get { 
                    return (ChargeMode == 0) ? 
                    new MvxColor(196,240,39,255) :
                    new MvxColor(255,255,255,255);
            }
        }
        public MvxColor CustomModeColor
        {
            get
            {
                return (ChargeMode == 1) ?
                new MvxColor(196, 240, 39, 255) :
                new MvxColor(255, 255, 255, 255);
            }
        }
        public MvxColor NuclearModeColor
        {
            get
            {
                return (ChargeMode == 2) ?
                new MvxColor(196, 240, 39, 255) :
                new MvxColor(255, 255, 255, 255);
            }
        }

        /// <summary>
        /// Example: an active device with STATUS_SUCCESS while the phone is not charging and the
        /// nuclear window is closed gives "Connected"; a missing, inactive or failed device gives
        /// "Disconnected".
        /// </summary>
        public string ChargeState
        {
            get
            {
                if(ActiveDevice != null && ActiveDevice.active && ActiveDevice.status == PowerDeviceStatus.STATUS_SUCCESS )
                {
                    if (_battery.Charging)
                    {
                        return "Charging";
                    }

                    if (IsNuclearCharging())
                    {
                        return "Charging";
                    }

                    return "Connected";
                }
                else
                {
                    return "Disconnected";
                }
            }
        }

        /// <summary>
        /// Unlike ChargeState, the active flag is checked inside the success branch, so an inactive
        /// device with STATUS_SUCCESS falls through to IsNuclearCharging. With ChargeMode 1 and an
        /// active charging device, the result is "ic_button_custom".
        /// </summary>
        public string ChargeStateIcon
        {
            get
            {
                if (ActiveDevice != null && ActiveDevice.status == PowerDeviceStatus.STATUS_SUCCESS) {
                    if (ActiveDevice.active && _battery.Charging)
                    {
                        if (ChargeMode == 0)
                        {
                            return NightModeIcon;
                        }
                        else if (ChargeMode == 1)
                        {
                            return CustomModeIcon;

                        }
                        else if (ChargeMode == 2)
                        {
                            return NuclearModeIcon;
                        }
                        else
                        {
                            return "ic_action_device_settings_off";
                        }

                    }
                    else if (IsNuclearCharging())
                    {
                        return NuclearModeIcon;
                    }

                    return "ic_action_device_settings_off";
                }
                else
                {
                    return "ic_action_device_settings_off";
                }
            }
        }

        /// <summary>
        /// Defaults to true when the setting is missing or unparsable; any nonzero stored integer
        /// counts as true.
        /// </summary>
        public Boolean EnableNotifications
        {
            get { return enableNotifications.GetBool(true); }
        }


        public ICommand ViewCharge
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate<ChargeViewModel>();
                });
            }
        }


        public ICommand ViewSettings
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate<SettingsViewModel>();
                });
            }
        }




        public ICommand ViewShare
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate<ShareViewModel>();
                });
            }
        }

        



        /// <summary>
        /// Being async void, callers such as HandleCustomCharge cannot await it, so each poll
        /// issues the command and moves on. ActiveDevice is checked again after the await because
        /// checkDevice can set it to null in the meantime.
        /// </summary>
        public async void StartCharging()
        {
            
            if (ActiveDevice != null)
            {
                PowerDeviceStatus status = await ActiveDevice.device.StartCharging(delayToken.Token);

                if (this.EnableNotifications && ActiveDevice != null && state == ChargeNotifyState.CHARGE_STATE_FINISHED && status == PowerDeviceStatus.STATUS_SUCCESS)
                {
                    INotification notifier = Mvx.Resolve<INotification>();
                    notifier.create("Wemo Charge", "Charging Started");
                    state = ChargeNotifyState.CHARGE_STATE_STARTED;
                }

                // The null-conditional call covers a device cleared during the await; the commit
                // and both bindings run whatever status came back.
                ActiveDevice?.Commit();
                RaisePropertyChanged(() => ChargeState);
                RaisePropertyChanged(() => ChargeStateIcon);

            }
        }

        /// <summary>
        /// Only HandleCustomCharge passes finished as true; other callers stop without posting the
        /// completion notice or moving state back to FINISHED.
        /// </summary>
        public async void StopCharging(bool finished = false)
        {

            if (ActiveDevice != null)
            {
                PowerDeviceStatus status = await ActiveDevice.device.StopCharging(delayToken.Token);

                if(this.EnableNotifications && ActiveDevice!= null && state == ChargeNotifyState.CHARGE_STATE_STARTED && finished && status == PowerDeviceStatus.STATUS_SUCCESS)
                {
                    INotification notifier = Mvx.Resolve<INotification>();
                    notifier.create("Wemo Charge", "Charging Complete!");
                    state = ChargeNotifyState.CHARGE_STATE_FINISHED;
                }

                ActiveDevice?.Commit();
                RaisePropertyChanged(() => ChargeState);
                RaisePropertyChanged(() => ChargeStateIcon);

            }

            
        }


        private int _batteryLevel;
        public int BatteryLevel
        {
            get { return _batteryLevel; }
            set
            {
                // Raises a change only when the level differs, so repeated equal battery events
                // cause no rebinding.
                if (value != _batteryLevel)
                {
                    _batteryLevel = value;
                    RaisePropertyChanged(() => BatteryLevel);
                }
            }
        }

        private PowerDeviceStorage _activeDevice = null;
        public virtual PowerDeviceStorage ActiveDevice
        {
            // Null while no active device is stored.
            get { return _activeDevice; }
            set
            {
                // can't just rely on object equals as the state attribute can be changed
                if (_activeDevice != value ||( value != null && _activeDevice.status != value.status))
                {
                    // The nuclear start time is cleared only when switching between two different
                    // non-null devices; changing to or from null keeps it.
                    if (_activeDevice != null && value != null && _activeDevice != value)
                    {
                        nuclearStartTime.SetInt(0); // clear out the amount of time since the start of the nuclear charge
                    }

                    _activeDevice = value;

                    RaisePropertyChanged(() => ChargeState);
                    RaisePropertyChanged(() => ChargeStateIcon);
                    RaisePropertyChanged(() => ActiveDevice);
                }

            }
        }

        /// <summary>
        /// Values outside 0 to 2 fall through the switch and do nothing.
        /// </summary>
        public void handleChargeLogic()
        {
            
            switch (ChargeMode)
            {
                case 0:
                    HandleNightCharge();
                    break;
                case 1:
                    HandleCustomCharge();
                    break;
                case 2:
                    HandleNuclear();
                    break;
            }
        }
        
        /// <summary>
        /// The first pass runs handleChargeLogic at once. Later passes wait Frequency * 1000 = 5000
        /// ms, or 5 * 1000 / 5 = 1000 ms with no device, in which case the charge logic is skipped.
        /// After cancellation, the loop exits at the top check, or Delay's awaited task is
        /// cancelled and ends Enable with an exception.
        /// </summary>
        public async Task Enable()
        {
            Boolean firstTime = true;
            while (true)
            {
                
                if (delayToken.Token.IsCancellationRequested)
                {
                    break;
                }
                RefreshModel();
                checkDevice();

                if (!firstTime)
                {
                    if(ActiveDevice == null)
                    {
                        // With no active device stored, it looks again after one second.
                        await Delay(ChargeViewModel.Frequency * 1000 / 5); //Frequency
                        continue;
                    }
                    
                    await Delay(ChargeViewModel.Frequency * 1000); //Frequency
                    // Settings are read again after the wait so values changed during those five
                    // seconds apply to this pass's charge logic.
                    RefreshModel();

                }
                else
                {
                    firstTime = false;

                }
                handleChargeLogic();
             
            }
        }

        /// <summary>
        /// Picks the active row with the highest id, or null when none is active; assigning through
        /// ActiveDevice raises the state bindings when the device or its status changes.
        /// </summary>
        public void checkDevice()
        {
            PowerDeviceStorage newDevice = null;
            foreach (PowerDeviceStorage ps in Mvx.Resolve<SQLite.SQLiteConnection>().Table<PowerDeviceStorage>().Where(v => v.active).OrderByDescending(i=>i.id))
            {
                newDevice = ps;
                break;
            }

            ActiveDevice = newDevice;
        }

        /// <summary>
        /// Refresh clears each setting's cached integer so current values are parsed. Example:
        /// NuclearTime unset gives 5 * 60 = 300 seconds; with a start time of 1000 and now 1200,
        /// 200 &lt; 300, so this is true when mode is 2 and the phone is plugged in.
        /// </summary>
        public Boolean IsNuclearCharging()
        {
            nuclearTime.Refresh(); nuclearStartTime.Refresh();

            int secondsFromNow = nuclearTime.GetInt(5) * 60;
            return (ChargeMode == 2 && _batteryExtra.IsPluggedIn() && (CurrentTimeUnix - nuclearStartTime.GetInt(0) < secondsFromNow));
        }

        public void HandleNuclear()
        {
            // do nothing, we're already running 
        }

        /// <summary>
        /// Runs on every poll, so one of the two device commands is sent each cycle. Example:
        /// ChargeMax 80 and level 80 gives StopCharging(true), level 79 gives StartCharging; at
        /// 100% it always stops, whatever the limit.
        /// </summary>
        public void HandleCustomCharge()
        {
            // we need to turn it off when our custom % is met
            int curCharge = this.BatteryLevel;
            int Max = ChargeMax.GetInt(100);
            if (curCharge >= Max || curCharge == 100)
            {
                StopCharging(true);
                
            }
            else
            {
              
                    StartCharging();

            }
        }

        public virtual DateTime CurrentTime
        {
            get { return DateTime.Now; }
           
        }

        /// <summary>
        /// Whole seconds since 1970-01-01 in UTC, truncated to int; this is compared with the
        /// stored nuclear start time.
        /// </summary>
        public int CurrentTimeUnix
        {
            get
            {
                return (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            }
        }

        DateTime wakeupDateTime;
        /// <summary>
        /// Uses whichever token delayToken holds at call time, so a token replaced by PopulateModel
        /// affects only later waits.
        /// </summary>
        public virtual Task Delay(int time)
        {
            return Task.Delay(time, delayToken.Token);
        }

        /// <summary>
        /// Mode 0 shows the same Trial.ShowNotice(false) call as the NightMode command and issues
        /// no device command.
        /// </summary>
        public void HandleNightCharge()
        {
           
            Trial.ShowNotice(false);
        }
    }
}
