/*
 * Chooses the first screen at startup: the tutorial on a first run and the charge screen on every
 * later start.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Navigation;

namespace ElraLin
{
	public class MainViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public MainViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public override async void Start()
        {
            base.Start();

            var pref = Mvx.Resolve<IPreferences>();
            // The flag defaults to true when unset and is cleared before navigating, so the
            // tutorial opens only once.
            if (pref.GetBoolean("first_run", true))
            {
                pref.SetBoolean("first_run", false);
                await _navigationService.Navigate<TutorialViewModel>();
            }
            else
            {
                await _navigationService.Navigate<ChargeViewModel>();
            }
        }


    }
}
