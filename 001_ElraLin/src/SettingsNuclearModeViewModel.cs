using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// Dialog that sets NuclearTime (stored in Settings).
    /// </summary>
    public class SettingsNuclearModeViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public SettingsNuclearModeViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Nuclear charge time in minutes, as IsNuclearCharging reads it. Default 5.
        /// </summary>
        public int NuclearTime
        {
            get { return Settings.Get("NuclearTime").GetInt(5); }
            set
            {
                if (value == NuclearTime)
                    return;
                Settings.Get("NuclearTime").SetInt(value);
                RaisePropertyChanged(() => NuclearTime);
            }
        }

        public ICommand Close
        {
            get { return new MvxCommand(async () => await _navigationService.Close(this)); }
        }
    }
}
