using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace ElraLin
{
    /// <summary>
    /// Dialog that sets ChargeMax (stored in Settings).
    /// </summary>
    public class SettingsCustomModeViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public SettingsCustomModeViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Maximum charge in percent; charging stops at or above it. Default 100.
        /// </summary>
        public int ChargeMax
        {
            get { return Settings.Get("ChargeMax").GetInt(100); }
            set
            {
                if (value == ChargeMax)
                    return;
                Settings.Get("ChargeMax").SetInt(value);
                RaisePropertyChanged(() => ChargeMax);
            }
        }

        public ICommand Close
        {
            get { return new MvxCommand(async () => await _navigationService.Close(this)); }
        }
    }
}
