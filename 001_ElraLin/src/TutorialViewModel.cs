/*
 * View model for the tutorial page, exposing the localized help text and a command that opens the
 * charge screen.
 */
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace ElraLin
{
    /// <summary>
    /// Tutorial page: the help text and the way on to the charge screen.
    /// </summary>
    public class TutorialViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public TutorialViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public string TutorialText
        {
            // ILocalize is resolved on every read, with "HelpText" as the lookup key.
            get { return Mvx.Resolve<ILocalize>().GetString("HelpText"); }
        }

        public ICommand ViewCharge
        {
            get
            {
                // Each read of ViewCharge returns a fresh command.
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate<ChargeViewModel>();
                });
            }
        }
    }
}
