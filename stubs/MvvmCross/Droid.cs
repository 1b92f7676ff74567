// Stand-in for MvvmCross.Droid 5 and its Support/AppCompat parts: setup, setup singleton, splash screen, activity, fragment and dialog fragment bases.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Droid.Views.Presenters;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Droid.Views;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Droid.Platform
{
	public abstract class MvxAndroidSetup : IMvxAndroidGlobals
	{
		protected MvxAndroidSetup (Context applicationContext) { ApplicationContext = applicationContext; }

		public Context ApplicationContext { get; }

		protected abstract IMvxApplication CreateApp ();
		protected virtual IMvxTrace CreateDebugTrace () => null;

		/// <summary>Where layouts find their view types: the Android widgets, MvvmCross's views and the app.</summary>
		protected virtual IEnumerable<Assembly> AndroidViewAssemblies =>
			new[] { typeof (Android.Views.View).Assembly, typeof (MvxListView).Assembly, GetType ().Assembly };

		protected virtual IMvxAndroidViewPresenter CreateViewPresenter () => new MvxAndroidViewPresenter (AndroidViewAssemblies);

		/// <summary>Binding targets are found by reflection (property, Set method, event); nothing to add here.</summary>
		protected virtual void FillTargetFactories (IMvxTargetBindingFactoryRegistry registry) { }

		/// <summary>Runs the app's plugin bootstrap actions (MvxPluginBootstrapAction subclasses).</summary>
		public virtual void LoadPlugins (IMvxPluginManager pluginManager)
		{
			foreach (var t in MvxViewTypes.TypesOf (GetType ().Assembly))
				if (!t.IsAbstract && !t.ContainsGenericParameters && typeof (IMvxBootstrapAction).IsAssignableFrom (t))
					((IMvxBootstrapAction) Activator.CreateInstance (t)).Run ();
		}

		public virtual void Initialize ()
		{
			var ioc = MvxSimpleIoCContainer.Initialize ();
			ioc.RegisterSingleton<IMvxAndroidGlobals> (this);
			ioc.RegisterSingleton<IMvxAndroidCurrentTopActivity> (new MvxAndroidCurrentTopActivity ());
			ioc.RegisterSingleton<IMvxMainThreadDispatcher> (new MvxAndroidMainThreadDispatcher ());
			var trace = CreateDebugTrace ();
			if (trace != null)
				ioc.RegisterSingleton (trace);
			var converters = new MvxValueConverterRegistry ();
			ioc.RegisterSingleton<IMvxValueConverterRegistry> (converters);
			var plugins = new MvxPluginManager ();
			ioc.RegisterSingleton<IMvxPluginManager> (plugins);
			LoadPlugins (plugins);
			var loader = new MvxViewModelLoader ();
			ioc.RegisterSingleton<IMvxViewModelLoader> (loader);
			ioc.RegisterSingleton<IMvxNavigationService> (new MvxNavigationService (null, loader));

			var app = CreateApp ();
			ioc.RegisterSingleton (app);
			app.LoadPlugins (plugins);
			app.Initialize ();

			var viewAssemblies = AndroidViewAssemblies.Distinct ().ToList ();
			MvxViewTypes.Assemblies = viewAssemblies;
			ioc.RegisterSingleton<IMvxViewsContainer> (new MvxAndroidViewsContainer (viewAssemblies.Append (app.GetType ().Assembly)));
			var presenter = CreateViewPresenter ();
			ioc.RegisterSingleton (presenter);
			ioc.RegisterSingleton<IMvxViewPresenter> (presenter);
			var registry = new MvxTargetBindingFactoryRegistry ();
			ioc.RegisterSingleton<IMvxTargetBindingFactoryRegistry> (registry);
			FillTargetFactories (registry);
		}
	}

	/// <summary>Creates the app's setup (the MvxAndroidSetup subclass found by reflection) once, and initializes it once.</summary>
	public class MvxAndroidSetupSingleton
	{
		static readonly object gate = new object ();
		static MvxAndroidSetupSingleton instance;
		readonly MvxAndroidSetup setup;
		bool initialized;

		MvxAndroidSetupSingleton (MvxAndroidSetup setup) { this.setup = setup; }

		public static MvxAndroidSetupSingleton EnsureSingletonAvailable (Context applicationContext)
		{
			lock (gate) {
				if (instance != null)
					return instance;
				var types = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (MvxViewTypes.TypesOf)
					.Where (t => !t.IsAbstract && typeof (MvxAndroidSetup).IsAssignableFrom (t)).ToList ();
				var type = types.FirstOrDefault (t => t.Name == "Setup") ?? types.FirstOrDefault ()
					?? throw new InvalidOperationException ("No MvxAndroidSetup subclass found");
				return instance = new MvxAndroidSetupSingleton ((MvxAndroidSetup) Activator.CreateInstance (type, applicationContext));
			}
		}

		public void EnsureInitialized ()
		{
			lock (gate) {
				if (initialized)
					return;
				initialized = true;
				setup.Initialize ();
			}
		}
	}
}

namespace MvvmCross.Platform.Droid.Views
{
	/// <summary>The MvvmCross activities alive (created, not destroyed), oldest first.</summary>
	public static class MvxAndroidActivities
	{
		static readonly List<Activity> live = new List<Activity> ();
		public static IReadOnlyList<Activity> Live { get { lock (live) return live.ToList (); } }
		internal static void Add (Activity a) { lock (live) live.Add (a); }
		internal static void Remove (Activity a) { lock (live) live.Remove (a); }
	}
}

namespace MvvmCross.Droid.Views
{
	using MvvmCross.Droid.Platform;

	/// <summary>Shows its layout, initializes the setup, then (once resumed) starts the app's IMvxAppStart.</summary>
	public abstract class MvxSplashScreenActivity : Activity
	{
		readonly int resourceId;
		bool started;

		protected MvxSplashScreenActivity (int resourceId = 0) { this.resourceId = resourceId; }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			if (resourceId != 0)
				SetContentView (resourceId);
			MvxAndroidSetupSingleton.EnsureSingletonAvailable (ApplicationContext).EnsureInitialized ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (started)
				return;
			started = true;
			ActivityThread.Post (() => Mvx.Resolve<IMvxAppStart> ().Start ());
		}
	}
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
	using MvvmCross.Droid.Platform;

	public abstract class MvxAppCompatSetup : MvxAndroidSetup
	{
		protected MvxAppCompatSetup (Context applicationContext) : base (applicationContext) { }
		protected override IMvxAndroidViewPresenter CreateViewPresenter () => new MvxAppCompatViewPresenter (AndroidViewAssemblies);
	}

	public static class MvxAppCompatSetupHelper
	{
		/// <summary>
		/// This stub adds nothing to the registry, unlike MvvmCross, whose helper registers target
		/// bindings for AppCompat widgets such as Toolbar and SearchView.
		/// </summary>
		public static void FillTargetFactories (IMvxTargetBindingFactoryRegistry registry) { }
	}

	public class MvxAppCompatActivity : Android.Support.V7.App.AppCompatActivity, IMvxView, IMvxAndroidBindingContextOwner
	{
		protected MvxAppCompatActivity () { BindingContext = new MvxBindingContext (); }

		public IMvxBindingContext BindingContext { get; set; }
		public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
		public IMvxViewModel ViewModel
		{
			get => DataContext as IMvxViewModel;
			set { DataContext = value; OnViewModelSet (); }
		}

		protected virtual void OnViewModelSet () { }

		/// <summary>Inflates the layout with its MvxBind bindings.</summary>
		public override void SetContentView (int layoutResId) => SetContentView (this.BindingInflate (layoutResId, null));

		/// <summary>Takes its view model from the presenter's request (or makes one for its type) and starts it.</summary>
		protected override void OnCreate (Bundle bundle)
		{
			MvxAndroidSetupSingleton.EnsureSingletonAvailable (ApplicationContext).EnsureInitialized ();
			base.OnCreate (bundle);
			MvxAndroidActivities.Add (this);
			if (ViewModel != null)
				return;
			var request = MvxAndroidViewPresenter.TakeLaunchRequest (Intent);
			var type = request?.ViewModelType ?? Mvx.Resolve<IMvxViewsContainer> ().GetViewModelType (GetType ());
			if (type != null)
				ViewModel = Mvx.Resolve<IMvxViewModelLoader> ().LoadViewModel (request ?? new MvxViewModelRequest (type));
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			MvxAndroidActivities.Remove (this);
			BindingContext?.ClearAllBindings ();
		}
	}

	public class MvxAppCompatActivity<TViewModel> : MvxAppCompatActivity where TViewModel : class, IMvxViewModel
	{
		public new TViewModel ViewModel { get => (TViewModel) base.ViewModel; set => base.ViewModel = value; }
	}

	public class MvxAppCompatDialogFragment : Android.Support.V7.App.AppCompatDialogFragment, IMvxView, IMvxAndroidBindingContextOwner
	{
		public MvxAppCompatDialogFragment () { BindingContext = new MvxBindingContext (); }
		protected MvxAppCompatDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { BindingContext = new MvxBindingContext (); }

		public IMvxBindingContext BindingContext { get; set; }
		public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
		public IMvxViewModel ViewModel { get => DataContext as IMvxViewModel; set => DataContext = value; }

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			if (ViewModel != null)
				Mvx.Resolve<IMvxViewModelLoader> ().LoadViewModel (new MvxViewModelInstanceRequest (ViewModel));
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			BindingContext?.ClearAllBindings ();
		}
	}
}

namespace MvvmCross.Droid.Support.V4
{
	using MvvmCross.Droid.Platform;

	public class MvxFragment : Android.Support.V4.App.Fragment, IMvxView, IMvxAndroidBindingContextOwner
	{
		public MvxFragment () { BindingContext = new MvxBindingContext (); }

		public IMvxBindingContext BindingContext { get; set; }
		public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
		public IMvxViewModel ViewModel { get => DataContext as IMvxViewModel; set => DataContext = value; }

		/// <summary>The presenter has set the view model; it starts here.</summary>
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			if (ViewModel != null)
				Mvx.Resolve<IMvxViewModelLoader> ().LoadViewModel (new MvxViewModelInstanceRequest (ViewModel));
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			BindingContext?.ClearAllBindings ();
		}
	}

	public class MvxFragment<TViewModel> : MvxFragment where TViewModel : class, IMvxViewModel
	{
		public new TViewModel ViewModel { get => (TViewModel) base.ViewModel; set => base.ViewModel = value; }
	}

	public static class MvxFragmentExtensions
	{
		public static void EnsureBindingContextIsSet (this IMvxAndroidBindingContextOwner fragment, Bundle b0) => fragment.EnsureBindingContextSet (b0);
	}
}
