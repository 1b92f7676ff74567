// Stand-in for MvvmCross.Droid 5's views container, presentation attributes and view presenters (Android and AppCompat).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views.Attributes;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Droid.Views;

namespace MvvmCross.Droid.Views.Attributes
{
	/// <summary>The view is a fragment shown in the content view of its host view model's activity.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public class MvxFragmentPresentationAttribute : Attribute
	{
		public MvxFragmentPresentationAttribute (Type activityHostViewModelType = null, int fragmentContentId = 0, bool addToBackStack = false)
		{
			ActivityHostViewModelType = activityHostViewModelType;
			FragmentContentId = fragmentContentId;
			AddToBackStack = addToBackStack;
		}

		public Type ActivityHostViewModelType { get; set; }
		public int FragmentContentId { get; set; }
		public bool AddToBackStack { get; set; }
	}

	/// <summary>The view is a dialog fragment, shown over the activity of ViewModelType (if any) or the top one.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public class MvxDialogFragmentPresentationAttribute : Attribute
	{
		public MvxDialogFragmentPresentationAttribute (bool fullscreen = false, Type viewModelType = null, bool cancelable = true)
		{
			Fullscreen = fullscreen;
			ViewModelType = viewModelType;
			Cancelable = cancelable;
		}

		public bool Fullscreen { get; set; }
		public Type ViewModelType { get; set; }
		public bool Cancelable { get; set; }
	}
}

namespace MvvmCross.Droid.Views
{
	public interface IMvxAndroidViewPresenter : IMvxViewPresenter
	{
	}

	/// <summary>View model type -> view type: the view's generic argument (MvxFragment&lt;T&gt;, MvxAppCompatActivity&lt;T&gt;), else FooView -> FooViewModel.</summary>
	public class MvxAndroidViewsContainer : IMvxViewsContainer
	{
		readonly Dictionary<Type, Type> views = new Dictionary<Type, Type> (), viewModels = new Dictionary<Type, Type> ();

		public MvxAndroidViewsContainer (IEnumerable<Assembly> assemblies)
		{
			var types = assemblies.Distinct ().SelectMany (MvxViewTypes.TypesOf).Where (t => !t.IsAbstract && !t.ContainsGenericParameters).ToList ();
			var byName = types.Where (t => typeof (IMvxViewModel).IsAssignableFrom (t)).GroupBy (t => t.Name).ToDictionary (g => g.Key, g => g.First ());
			foreach (var view in types.Where (t => typeof (IMvxView).IsAssignableFrom (t))) {
				var vm = GenericArgument (view) ?? byName.GetValueOrDefault (view.Name + "Model") ?? byName.GetValueOrDefault (view.Name + "ViewModel");
				if (vm == null)
					continue;
				viewModels [view] = vm;
				views.TryAdd (vm, view);
			}
		}

		static Type GenericArgument (Type type)
		{
			for (; type != null; type = type.BaseType)
				if (type.IsGenericType && type.GetGenericArguments ().FirstOrDefault (a => typeof (IMvxViewModel).IsAssignableFrom (a)) is Type vm)
					return vm;
			return null;
		}

		public Type GetViewType (Type viewModelType) =>
			viewModelType != null && views.TryGetValue (viewModelType, out var v) ? v : throw new KeyNotFoundException ("Could not find view for " + viewModelType);

		public Type GetViewModelType (Type viewType) => viewModels.GetValueOrDefault (viewType);
	}
}

namespace MvvmCross.Droid.Views.Presenters
{
	/// <summary>Activities by intent, [MvxFragmentPresentation] fragments by a Replace transaction in their host activity,
	/// [MvxDialogFragmentPresentation] dialog fragments by Show.</summary>
	public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
	{
		const string ExtrasKey = "MvxLaunchData";
		static readonly Dictionary<string, MvxViewModelRequest> launches = new Dictionary<string, MvxViewModelRequest> ();
		static int nextLaunch;

		public MvxAndroidViewPresenter (IEnumerable<Assembly> androidViewAssemblies) { AndroidViewAssemblies = androidViewAssemblies; }

		protected IEnumerable<Assembly> AndroidViewAssemblies { get; }
		protected IMvxViewsContainer ViewsContainer => Mvx.Resolve<IMvxViewsContainer> ();
		protected Activity CurrentActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity;
		protected Dictionary<IMvxViewModel, Android.App.DialogFragment> Dialogs { get; } = new Dictionary<IMvxViewModel, Android.App.DialogFragment> ();

		/// <summary>The request an activity was started for (by CreateIntentForRequest), taken once.</summary>
		public static MvxViewModelRequest TakeLaunchRequest (Intent intent)
		{
			var key = intent?.GetStringExtra (ExtrasKey);
			lock (launches)
				return key != null && launches.Remove (key, out var request) ? request : null;
		}

		public virtual void Show (MvxViewModelRequest request)
		{
			var viewType = ViewsContainer.GetViewType (request.ViewModelType);
			var dialog = viewType.GetCustomAttribute<MvxDialogFragmentPresentationAttribute> (true);
			var fragment = viewType.GetCustomAttribute<MvxFragmentPresentationAttribute> (true);
			if (dialog != null)
				ShowDialogFragment (viewType, dialog, request);
			else if (fragment != null)
				ShowFragment (viewType, fragment, request);
			else
				ShowActivity (request);
		}

		/// <summary>
		/// Every request is held in this static table under a counter key, and the intent carries
		/// only that key; MvvmCross itself writes the serialized request into the MvxLaunchData
		/// extra.
		/// </summary>
		protected virtual Intent CreateIntentForRequest (MvxViewModelRequest request)
		{
			var intent = new Intent (Mvx.Resolve<IMvxAndroidGlobals> ().ApplicationContext, ViewsContainer.GetViewType (request.ViewModelType));
			lock (launches) {
				var key = (++nextLaunch).ToString ();
				launches [key] = request;
				intent.PutExtra (ExtrasKey, key);
			}
			return intent;
		}

		protected virtual void ShowActivity (MvxViewModelRequest request)
		{
			var intent = CreateIntentForRequest (request);
			var activity = CurrentActivity;
			if (activity != null && !activity.IsFinishing)
				activity.StartActivity (intent);
			else {
				intent.AddFlags (ActivityFlags.NewTask);
				Mvx.Resolve<IMvxAndroidGlobals> ().ApplicationContext.StartActivity (intent);
			}
		}

		/// <summary>The live activity showing the view model type's view (the top one first); null type: the top activity.</summary>
		protected Activity FindActivity (Type viewModelType)
		{
			var top = CurrentActivity;
			if (viewModelType == null)
				return top;
			var viewType = ViewsContainer.GetViewType (viewModelType);
			return viewType.IsInstanceOfType (top) && !top.IsFinishing ? top
				: MvxAndroidActivities.Live.LastOrDefault (a => viewType.IsInstanceOfType (a) && !a.IsFinishing);
		}

		static IMvxViewModel ViewModelFor (MvxViewModelRequest request) =>
			(request as MvxViewModelInstanceRequest)?.ViewModelInstance ?? Mvx.Resolve<IMvxViewModelLoader> ().LoadViewModel (request);

		protected virtual void ShowFragment (Type viewType, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			var host = FindActivity (attribute.ActivityHostViewModelType);
			if (host == null) {
				// Start the host first; the fragment follows once it is up.
				ShowActivity (new MvxViewModelRequest (attribute.ActivityHostViewModelType));
				ActivityThread.Post (() => {
					if (FindActivity (attribute.ActivityHostViewModelType) != null)
						ShowFragment (viewType, attribute, request);
				});
				return;
			}
			var fragment = (Fragment) Activator.CreateInstance (viewType, true);
			((IMvxView) fragment).ViewModel = ViewModelFor (request);
			var transaction = host.FragmentManager.BeginTransaction ().Replace (attribute.FragmentContentId, fragment, viewType.Name);
			if (attribute.AddToBackStack)
				transaction.AddToBackStack (viewType.Name);
			transaction.Commit ();
		}

		protected virtual void ShowDialogFragment (Type viewType, MvxDialogFragmentPresentationAttribute attribute, MvxViewModelRequest request)
		{
			var host = (attribute.ViewModelType == null ? null : FindActivity (attribute.ViewModelType)) ?? CurrentActivity;
			var dialog = (Android.App.DialogFragment) Activator.CreateInstance (viewType, true);
			var vm = ViewModelFor (request);
			((IMvxView) dialog).ViewModel = vm;
			dialog.Cancelable = attribute.Cancelable;
			Dialogs [vm] = dialog;
			dialog.Show (host.FragmentManager, viewType.Name);
		}

		public virtual void Close (IMvxViewModel viewModel)
		{
			var viewType = ViewsContainer.GetViewType (viewModel.GetType ());
			var dialog = viewType.GetCustomAttribute<MvxDialogFragmentPresentationAttribute> (true);
			var fragment = viewType.GetCustomAttribute<MvxFragmentPresentationAttribute> (true);
			if (dialog != null)
				CloseFragmentDialog (viewModel, dialog);
			else if (fragment != null)
				CloseFragment (viewModel, fragment);
			else
				foreach (var activity in MvxAndroidActivities.Live)
					if (activity is IMvxView view && view.ViewModel == viewModel)
						activity.Finish ();
		}

		protected virtual bool CloseFragmentDialog (IMvxViewModel viewModel, MvxDialogFragmentPresentationAttribute attribute)
		{
			if (!Dialogs.Remove (viewModel, out var dialog))
				return false;
			dialog.DismissAllowingStateLoss ();
			return true;
		}

		/// <summary>Pops the back stack if there is one, else removes the fragment.</summary>
		protected virtual bool CloseFragment (IMvxViewModel viewModel, MvxFragmentPresentationAttribute attribute)
		{
			var manager = FindActivity (attribute.ActivityHostViewModelType)?.FragmentManager;
			var fragment = manager?.Fragments.FirstOrDefault (f => f is IMvxView view && view.ViewModel == viewModel);
			if (fragment == null)
				return false;
			if (manager.BackStackEntryCount > 0)
				manager.PopBackStackImmediate ();
			else
				manager.BeginTransaction ().Remove (fragment).Commit ();
			return true;
		}
	}
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
	using MvvmCross.Droid.Views.Presenters;

	/// <summary>
	/// Adds nothing to the Android presenter, so fragments and dialogs here go through the
	/// framework FragmentManager, while the AppCompat presenter of MvvmCross works with
	/// support-library fragments.
	/// </summary>
	public class MvxAppCompatViewPresenter : MvxAndroidViewPresenter
	{
		public MvxAppCompatViewPresenter (IEnumerable<Assembly> androidViewAssemblies) : base (androidViewAssemblies) { }
	}
}
