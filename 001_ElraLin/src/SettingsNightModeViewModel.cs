using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// Dialog that sets NightModeTime (stored in Settings).
    /// </summary>
    public class SettingsNightModeViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public SettingsNightModeViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Night mode time, kept for the night mode (locked in the free version). Default 0.
        /// </summary>
        public int NightModeTime
        {
            get { return Settings.Get("NightModeTime").GetInt(0); }
            set
            {
                if (value == NightModeTime)
                    return;
                Settings.Get("NightModeTime").SetInt(value);
                RaisePropertyChanged(() => NightModeTime);
            }
        }

        public ICommand Close
        {
            get { return new MvxCommand(async () => await _navigationService.Close(this)); }
        }
    }
}
