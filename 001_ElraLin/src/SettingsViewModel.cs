/*
 * View model for the settings page: a notifications switch stored through Settings, and commands
 * that use the injected navigation service to open the custom, night, nuclear, device, charge and
 * share pages.
 */
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// Settings page: the notifications switch and the ways into the settings dialogs.
    /// </summary>
    public class SettingsViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public SettingsViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Stored in Settings with the same default (on) that ChargeViewModel reads.
        /// </summary>
        public bool EnableNotifications
        {
            // A key that was never written reads as true.
            get { return Settings.Get("EnableNotifications").GetBool(true); }
            set
            {
                // Setting the same value returns early, so nothing is stored and no change event
                // is raised, which keeps a two-way binding from echoing back.
                if (value == EnableNotifications)
                    return;
                Settings.Get("EnableNotifications").SetBool(value);
                RaisePropertyChanged(() => EnableNotifications);
            }
        }

        public ICommand ViewCustomMode
        {
            // Each read builds a new command; the async lambda returns at its first await, so
            // Execute does not wait for the page to open.
            get { return new MvxCommand(async () => await _navigationService.Navigate<SettingsCustomModeViewModel>()); }
        }

        public ICommand ViewNightMode
        {
            get { return new MvxCommand(async () => await _navigationService.Navigate<SettingsNightModeViewModel>()); }
        }

        public ICommand ViewNuclearMode
        {
            get { return new MvxCommand(async () => await _navigationService.Navigate<SettingsNuclearModeViewModel>()); }
        }

        public ICommand ViewDevice
        {
            get { return new MvxCommand(async () => await _navigationService.Navigate<SettingsDeviceViewModel>()); }
        }

        public ICommand ViewCharge
        {
            get { return new MvxCommand(async () => await _navigationService.Navigate<ChargeViewModel>()); }
        }

        public ICommand ViewShare
        {
            get { return new MvxCommand(async () => await _navigationService.Navigate<ShareViewModel>()); }
        }
    }
}
