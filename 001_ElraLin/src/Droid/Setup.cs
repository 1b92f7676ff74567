/*
 * Boots the MvvmCross Android app. CreateApp opens the SQLite file, creates its three tables, and
 * registers the connection, the IoC provider and one instance of each platform service. It then
 * returns the core App. The presenter, view assemblies, binding factories, plugins and trace sink
 * supplied here are all consumed by the base setup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Media;
using Java.Lang;

using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Support.V7.AppCompat;

using XLabs.Ioc;

using SQLite;

namespace ElraLin.Droid
{
	/// <summary>
	/// Setup class to link Model/View and Core project
	/// </summary>
	public class Setup : MvxAppCompatSetup
	{
		public Setup (Context applicationContext) : base (applicationContext)
		{
		}


		/// <summary>
		/// Create presenter to be able to open dialogs
		/// </summary>
		/// <returns>The view presenter.</returns>
		protected override IMvxAndroidViewPresenter CreateViewPresenter ()
		{
			// Returns the presenter that handles NoHistory activities and dialog closing.
			return new CustomViewPresenter (AndroidViewAssemblies);
		}



		/// <summary>
		/// Creates the app.
		/// </summary>
		/// <returns>The app.</returns>
		protected override IMvxApplication CreateApp ()
		{
			IMvxIoCProvider ioc_provider = MvxSimpleIoCContainer.Initialize ();

			//initialize database and create connection
			var sqliteFilename = "ElraLin.sqlite";
			// Personal maps to the app's private files directory on Android, so the database lives
			// in internal storage.
			string libraryPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
			string path = Path.Combine (libraryPath, sqliteFilename);
			// FullMutex serializes access so the one registered connection can be shared across
			// threads; the final true stores DateTime values as ticks.
			var connection = new SQLiteConnection (path, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);

			// Tables are created before the connection is registered, so any consumer resolving it
			// finds them; an existing table is kept.
			connection.CreateTable<PowerDeviceStorage> ();
			connection.CreateTable<Settings> ();
			connection.CreateTable<LogRecord> ();
			Mvx.RegisterSingleton (connection);
			Mvx.RegisterSingleton (ioc_provider);

			//register singletons
			Mvx.RegisterSingleton<XLabs.Platform.Device.IDevice> (() => XLabs.Platform.Device.AndroidDevice.CurrentDevice);
			// Each service from here on is constructed immediately, in this order; Advertisments
			// and Version resolve the Android globals inside their constructors.
			Mvx.RegisterSingleton<IDialog> (new Dialog ());
			Mvx.RegisterSingleton<ILocalize> (new Localize ());
			Mvx.RegisterSingleton<IAdvertisments> (new Advertisments ());
			Mvx.RegisterSingleton<ISoundEffect> (new SoundEffect ());
			Mvx.RegisterSingleton<INotification> (new Notification ());
			Mvx.RegisterSingleton<IVersion> (new Version ());
			Mvx.RegisterSingleton<IPreferences> (new Preferences ());
			Mvx.RegisterSingleton<IBatteryExtra> (new BatteryExtra ());
			Mvx.RegisterSingleton<Android.Content.IServiceConnection> (new ChargeServiceConnection (null));

			return new App ();
		}

		/// <summary>
		/// Gets the android view assemblies.
		/// </summary>
		/// <value>The android view assemblies.</value>
		protected override System.Collections.Generic.IEnumerable<Assembly> AndroidViewAssemblies {
			get {
				// A new list is built on each access; adding the assemblies of CustomRangeSlider
				// and the chart's PieChart lets layouts name those view types.
				var assemblies = new List<Assembly> (base.AndroidViewAssemblies);
				assemblies.Add (typeof(CustomRangeSlider).Assembly);
				assemblies.Add (typeof(global::Com.Github.Mikephil.Charting.Charts.PieChart).Assembly);
				return assemblies;
			}
		}

		/// <summary>
		/// Matches the bindings defined in xaml to target bindings
		/// </summary>
		/// <param name="registry">Registry.</param>
		protected override void FillTargetFactories (IMvxTargetBindingFactoryRegistry registry)
		{
			// Registers the AppCompat target bindings before the base registrations.
			MvxAppCompatSetupHelper.FillTargetFactories (registry);
			base.FillTargetFactories (registry);
		}

		/// <summary>
		/// Loads the plugins.
		/// </summary>
		/// <param name="pluginManager">Plugin manager.</param>
		public override void LoadPlugins (IMvxPluginManager pluginManager)
		{
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Color.PluginLoader> (); //for binding colors of StateColors
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Visibility.PluginLoader> ();
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Color.PluginLoader> ();
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.WebBrowser.PluginLoader> ();
			pluginManager.EnsurePluginLoaded<MvvmCross.Plugins.Email.PluginLoader> ();
			// The listed plugins are requested before the base loader runs.
			base.LoadPlugins (pluginManager);
		}

		protected override IMvxTrace CreateDebugTrace ()
		{
			return new DebugTrace ();
		}
	}
}
