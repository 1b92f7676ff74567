/*
 * Backs the share and about screen: it shows the app name and version, offers navigation commands
 * to the other screens, and has commands that open an email draft or fixed web pages through
 * MvvmCross plugins. Each command property builds a new MvxCommand on every read.
 */
using System;
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Email;
using MvvmCross.Plugins.WebBrowser;

namespace ElraLin
{
    public class ShareViewModel : MvxViewModel
    {
		private readonly IMvxNavigationService _navigationService;

		/// <summary>
		/// Resolves IVersion on each read and joins the application name and version with one
		/// space.
		/// </summary>
		public string VersionText
		{
            get
            {
                IVersion v = Mvx.Resolve<IVersion>();
                return v.ApplicationName() + " " + v.GetVersion();
            }
		}
        public ShareViewModel( IMvxNavigationService navigationService )
        {
			this._navigationService = navigationService;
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
		/// <summary>
		/// Navigates to this same view model type, so it opens a fresh instance of this screen.
		/// </summary>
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
        /// Opens an email draft with one fixed recipient and subject and an empty body; the
        /// remaining arguments are null or false.
        /// </summary>
        public ICommand EmailUs
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IMvxComposeEmailTaskEx>().ComposeEmail(new string[] { "support@charger-app.example" }, null, "Wemo Charge support email", "", false, null, null);
                });
            }
        }
        /// <summary>
        /// LikeUs, ViewPage and PrivacyPolicy each open one fixed page in the browser plugin.
        /// </summary>
        public ICommand LikeUs
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage("https://facebook.com/chargerapp");
                });
            }
        }

        public ICommand ViewPage
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage("https://plus.google.com/+chargerapp");
                });
            }
        }

        public ICommand PrivacyPolicy
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage("https://www.charger-app.example/privacy-policy");
                });
            }
        }

		/// <summary>
		/// Opens the tutorial on request; this path does not read or change the first-run flag.
		/// </summary>
		public ICommand Tutorial
		{
            get
            {
                return new MvxCommand(async () =>
                {
                    await _navigationService.Navigate<TutorialViewModel>();
                });
            }
		}
    }
}
