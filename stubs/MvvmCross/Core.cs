// Stand-in for MvvmCross.Core 5 (view models, commands, requests, loader, application and app start, navigation service, views).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Core.ViewModels
{
	public interface IMvxViewModel
	{
		void Prepare ();
		Task Initialize ();
		void Start ();
	}

	public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged<T> (Expression<Func<T>> property)
		{
			var body = property.Body is UnaryExpression u ? u.Operand : property.Body;
			RaisePropertyChanged (((MemberExpression) body).Member.Name);
		}

		public void RaisePropertyChanged ([CallerMemberName] string whichProperty = "") => RaisePropertyChanged (new PropertyChangedEventArgs (whichProperty));

		public void RaiseAllPropertiesChanged () => RaisePropertyChanged (new PropertyChangedEventArgs (string.Empty));

		/// <summary>Raised on the UI thread when a dispatcher is registered (by the Android setup), else at once.</summary>
		public virtual void RaisePropertyChanged (PropertyChangedEventArgs changedArgs)
		{
			void Raise () => PropertyChanged?.Invoke (this, changedArgs);
			if (Mvx.TryResolve<IMvxMainThreadDispatcher> (out var dispatcher))
				dispatcher.RequestMainThreadAction (Raise);
			else
				Raise ();
		}
	}

	public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
	{
		public virtual void Prepare () { }
		public virtual Task Initialize () => Task.CompletedTask;
		public virtual void Start () { }
	}

	public class MvxCommand : ICommand
	{
		readonly Action execute;
		readonly Func<bool> canExecute;

		public MvxCommand (Action execute, Func<bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
		/// <summary>
		/// Handlers added here are dropped, so this event never fires in this stub, unlike
		/// MvvmCross, whose command keeps subscribers and raises the event through
		/// RaiseCanExecuteChanged.
		/// </summary>
		public event EventHandler CanExecuteChanged { add { } remove { } }
		public bool CanExecute (object parameter) => canExecute == null || canExecute ();
		public void Execute (object parameter)
		{
			if (CanExecute (parameter))
				execute ();
		}
	}

	public class MvxCommand<T> : ICommand
	{
		readonly Action<T> execute;
		readonly Func<T, bool> canExecute;

		public MvxCommand (Action<T> execute, Func<T, bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
		/// <summary>
		/// Handlers added here are dropped, so this event never fires in this stub, unlike
		/// MvvmCross, whose command keeps subscribers and raises the event through
		/// RaiseCanExecuteChanged.
		/// </summary>
		public event EventHandler CanExecuteChanged { add { } remove { } }
		static T Arg (object parameter) => parameter == null ? default : parameter is T t ? t : (T) Convert.ChangeType (parameter, typeof (T));
		public bool CanExecute (object parameter) => canExecute == null || canExecute (Arg (parameter));
		public void Execute (object parameter)
		{
			if (CanExecute (parameter))
				execute (Arg (parameter));
		}
	}

	public class MvxViewModelRequest
	{
		public MvxViewModelRequest () { }
		public MvxViewModelRequest (Type viewModelType) { ViewModelType = viewModelType; }
		public Type ViewModelType { get; set; }
	}

	/// <summary>A request for a view model that already exists (made by the navigation service).</summary>
	public class MvxViewModelInstanceRequest : MvxViewModelRequest
	{
		public MvxViewModelInstanceRequest (IMvxViewModel viewModel) : base (viewModel.GetType ()) { ViewModelInstance = viewModel; }
		public IMvxViewModel ViewModelInstance { get; set; }
	}

	public interface IMvxViewModelLoader
	{
		/// <summary>The view model for a view coming up: the request's instance, or a new one (IoC construction,
		/// Prepare, Initialize); its Start runs once, here.</summary>
		IMvxViewModel LoadViewModel (MvxViewModelRequest request, object savedState = null);
	}

	public class MvxViewModelLoader : IMvxViewModelLoader
	{
		static readonly ConditionalWeakTable<IMvxViewModel, object> started = new ConditionalWeakTable<IMvxViewModel, object> ();

		public IMvxViewModel LoadViewModel (MvxViewModelRequest request, object savedState = null)
		{
			var vm = (request as MvxViewModelInstanceRequest)?.ViewModelInstance;
			if (vm == null) {
				vm = (IMvxViewModel) Mvx.IocConstruct (request.ViewModelType);
				vm.Prepare ();
				vm.Initialize ();
			}
			lock (started)
				if (started.TryGetValue (vm, out _))
					return vm;
				else
					started.Add (vm, null);
			vm.Start ();
			return vm;
		}
	}

	public interface IMvxApplication
	{
		void LoadPlugins (IMvxPluginManager pluginManager);
		void Initialize ();
	}

	public class MvxApplication : IMvxApplication
	{
		public virtual void LoadPlugins (IMvxPluginManager pluginManager) { }
		public virtual void Initialize () { }
		protected void RegisterAppStart (IMvxAppStart appStart) => Mvx.RegisterSingleton (appStart);
		protected void RegisterAppStart<TViewModel> () where TViewModel : IMvxViewModel => RegisterNavigationServiceAppStart<TViewModel> ();
		protected void RegisterNavigationServiceAppStart<TViewModel> () where TViewModel : IMvxViewModel =>
			RegisterAppStart (new MvxNavigationServiceAppStart<TViewModel> ());
	}

	public interface IMvxAppStart
	{
		void Start (object hint = null);
	}

	public class MvxNavigationServiceAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
	{
		public async void Start (object hint = null) => await Mvx.Resolve<IMvxNavigationService> ().Navigate (typeof (TViewModel));
	}
}

namespace MvvmCross.Core.Navigation
{
	using MvvmCross.Core.ViewModels;

	public interface IMvxNavigationCache
	{
	}

	public interface IMvxNavigationService
	{
		Task Navigate<TViewModel> () where TViewModel : IMvxViewModel;
		Task Navigate (Type viewModelType);
		Task Navigate (IMvxViewModel viewModel);
		Task<bool> Close (IMvxViewModel viewModel);
	}

	public class MvxNavigationService : IMvxNavigationService
	{
		readonly IMvxViewModelLoader loader;

		/// <summary>
		/// This stub ignores the navigation cache argument, unlike MvvmCross, whose service keeps
		/// it.
		/// </summary>
		public MvxNavigationService (IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader) { loader = viewModelLoader; }

		public Task Navigate<TViewModel> () where TViewModel : IMvxViewModel => Navigate (typeof (TViewModel));

		/// <summary>IoC-constructs the view model, runs Prepare and Initialize, then shows it (its view runs Start).</summary>
		public async Task Navigate (Type viewModelType)
		{
			var vm = (IMvxViewModel) Mvx.IocConstruct (viewModelType);
			vm.Prepare ();
			await vm.Initialize ();
			await Navigate (vm);
		}

		public Task Navigate (IMvxViewModel viewModel) => OnUiThread (() => {
			Mvx.Resolve<IMvxViewPresenter> ().Show (new MvxViewModelInstanceRequest (viewModel));
			return true;
		});

		public Task<bool> Close (IMvxViewModel viewModel) => OnUiThread (() => {
			Mvx.Resolve<IMvxViewPresenter> ().Close (viewModel);
			return true;
		});

		static Task<bool> OnUiThread (Func<bool> action)
		{
			var done = new TaskCompletionSource<bool> ();
			void Run ()
			{
				try {
					done.SetResult (action ());
				} catch (Exception e) {
					done.SetException (e);
				}
			}
			if (Mvx.TryResolve<IMvxMainThreadDispatcher> (out var dispatcher))
				dispatcher.RequestMainThreadAction (Run);
			else
				Run ();
			return done.Task;
		}
	}
}

namespace MvvmCross.Core.Views
{
	using MvvmCross.Core.ViewModels;

	public interface IMvxView
	{
		IMvxViewModel ViewModel { get; set; }
	}

	public interface IMvxViewPresenter
	{
		void Show (MvxViewModelRequest request);
		void Close (IMvxViewModel toClose);
	}

	public interface IMvxViewsContainer
	{
		/// <summary>The view type of a view model type; throws KeyNotFoundException when there is none.</summary>
		Type GetViewType (Type viewModelType);
		/// <summary>The view model type of a view type, or null.</summary>
		Type GetViewModelType (Type viewType);
	}
}
