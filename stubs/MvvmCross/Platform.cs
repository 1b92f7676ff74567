// Stand-in for MvvmCross.Platform 5 (IoC container, Mvx, trace, plugin manager, converters, MvxColor, Android globals).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
	public static class Mvx
	{
		static IMvxIoCProvider Ioc => MvxSimpleIoCContainer.Instance ?? throw new InvalidOperationException ("MvvmCross IoC is not initialized");

		public static T Resolve<T> () where T : class => Ioc.Resolve<T> ();
		public static bool TryResolve<T> (out T resolved) where T : class
		{
			resolved = null;
			return MvxSimpleIoCContainer.Instance?.TryResolve (out resolved) == true;
		}
		public static bool CanResolve<T> () where T : class => MvxSimpleIoCContainer.Instance?.CanResolve<T> () == true;
		public static void RegisterSingleton<T> (T instance) where T : class => Ioc.RegisterSingleton (instance);
		public static void RegisterSingleton<T> (Func<T> constructor) where T : class => Ioc.RegisterSingleton (constructor);
		public static void RegisterType<TFrom, TTo> () where TFrom : class where TTo : class, TFrom => Ioc.RegisterType<TFrom, TTo> ();
		public static T IocConstruct<T> () where T : class => Ioc.IoCConstruct<T> ();
		public static object IocConstruct (Type type) => Ioc.IoCConstruct (type);

		public static void Warning (string format, params object[] args)
		{
			if (TryResolve<IMvxTrace> (out var trace))
				trace.Trace (MvxTraceLevel.Warning, "mvx", format, args);
		}
	}
}

namespace MvvmCross.Platform.IoC
{
	public interface IMvxIoCProvider
	{
		bool CanResolve<T> () where T : class;
		bool CanResolve (Type type);
		T Resolve<T> () where T : class;
		object Resolve (Type type);
		bool TryResolve<T> (out T resolved) where T : class;
		void RegisterSingleton<T> (T instance) where T : class;
		void RegisterSingleton<T> (Func<T> constructor) where T : class;
		void RegisterType<TFrom, TTo> () where TFrom : class where TTo : class, TFrom;
		T IoCConstruct<T> () where T : class;
		object IoCConstruct (Type type);
	}

	/// <summary>Registrations by type: singletons (eager or lazy) and per-resolve constructions with constructor injection.</summary>
	public class MvxSimpleIoCContainer : IMvxIoCProvider
	{
		static readonly object initLock = new object ();
		readonly object gate = new object ();
		readonly Dictionary<Type, Func<object>> resolvers = new Dictionary<Type, Func<object>> ();

		public static IMvxIoCProvider Instance { get; private set; }

		/// <summary>The existing container if there is one, else a new one.</summary>
		public static IMvxIoCProvider Initialize ()
		{
			lock (initLock)
				return Instance ?? (Instance = new MvxSimpleIoCContainer ());
		}

		Func<object> Find (Type type)
		{
			lock (gate)
				return resolvers.TryGetValue (type, out var f) ? f : null;
		}

		public bool CanResolve<T> () where T : class => CanResolve (typeof (T));
		public bool CanResolve (Type type) => Find (type) != null;
		public T Resolve<T> () where T : class => (T) Resolve (typeof (T));
		public object Resolve (Type type) => TryResolve (type, out var o) ? o : throw new MvxIoCResolveException ("Failed to resolve type " + type.FullName);
		public bool TryResolve<T> (out T resolved) where T : class
		{
			var ok = TryResolve (typeof (T), out var o);
			resolved = (T) o;
			return ok;
		}
		bool TryResolve (Type type, out object resolved)
		{
			var f = Find (type);
			resolved = f?.Invoke ();
			return f != null;
		}

		public void RegisterSingleton<T> (T instance) where T : class => Set (typeof (T), () => instance);
		public void RegisterSingleton<T> (Func<T> constructor) where T : class
		{
			var lazy = new Lazy<T> (constructor);
			Set (typeof (T), () => lazy.Value);
		}
		public void RegisterType<TFrom, TTo> () where TFrom : class where TTo : class, TFrom => Set (typeof (TFrom), () => IoCConstruct (typeof (TTo)));

		void Set (Type type, Func<object> resolver)
		{
			lock (gate)
				resolvers [type] = resolver;
		}

		public T IoCConstruct<T> () where T : class => (T) IoCConstruct (typeof (T));

		/// <summary>Uses the public constructor with the most parameters that can all be resolved (or have defaults).</summary>
		public object IoCConstruct (Type type)
		{
			foreach (var ctor in type.GetConstructors ().OrderByDescending (c => c.GetParameters ().Length)) {
				var ps = ctor.GetParameters ();
				if (!ps.All (p => CanResolve (p.ParameterType) || p.HasDefaultValue))
					continue;
				try {
					return ctor.Invoke (ps.Select (p => CanResolve (p.ParameterType) ? Resolve (p.ParameterType) : p.DefaultValue).ToArray ());
				} catch (TargetInvocationException e) {
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
			throw new MvxIoCResolveException ("No constructor of " + type.FullName + " has resolvable parameters");
		}
	}

	public class MvxIoCResolveException : Exception
	{
		public MvxIoCResolveException (string message) : base (message) { }
	}

	/// <summary>Kept for LinkerPleaseInclude: the container injects through constructors only.</summary>
	public class MvxPropertyInjector
	{
	}
}

namespace MvvmCross.Platform.Platform
{
	public enum MvxTraceLevel { Diagnostic, Warning, Error }

	public interface IMvxTrace
	{
		void Trace (MvxTraceLevel level, string tag, Func<string> message);
		void Trace (MvxTraceLevel level, string tag, string message);
		void Trace (MvxTraceLevel level, string tag, string message, params object[] args);
	}
}

namespace MvvmCross.Platform.Core
{
	public interface IMvxMainThreadDispatcher
	{
		bool RequestMainThreadAction (Action action, bool maskExceptions = true);
	}
}

namespace MvvmCross.Platform.Plugins
{
	public interface IMvxPluginLoader
	{
		void EnsureLoaded ();
	}

	public interface IMvxPluginManager
	{
		void EnsurePluginLoaded<TType> () where TType : IMvxPluginLoader, new();
	}

	public class MvxPluginManager : IMvxPluginManager
	{
		readonly HashSet<Type> loaded = new HashSet<Type> ();

		public void EnsurePluginLoaded<TType> () where TType : IMvxPluginLoader, new()
		{
			lock (loaded)
				if (!loaded.Add (typeof (TType)))
					return;
			new TType ().EnsureLoaded ();
		}
	}

	public interface IMvxBootstrapAction
	{
		void Run ();
	}

	/// <summary>Found by reflection in the app's assembly; loads its plugin.</summary>
	public class MvxPluginBootstrapAction<TPlugin> : IMvxBootstrapAction where TPlugin : IMvxPluginLoader, new()
	{
		public virtual void Run () => Mvx.Resolve<IMvxPluginManager> ().EnsurePluginLoaded<TPlugin> ();
	}
}

namespace MvvmCross.Platform.Converters
{
	public interface IMvxValueConverter
	{
		object Convert (object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture) =>
			value is TFrom || value == null && default (TFrom) == null ? Convert ((TFrom) value, targetType, parameter, culture) : (object) value;
		public virtual object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException ();
		protected abstract TTo Convert (TFrom value, Type targetType, object parameter, CultureInfo culture);
	}

	public interface IMvxValueConverterRegistry
	{
		void AddOrOverwrite (string name, IMvxValueConverter converter);
		IMvxValueConverter Find (string name);
	}

	public class MvxValueConverterRegistry : IMvxValueConverterRegistry
	{
		readonly Dictionary<string, IMvxValueConverter> converters = new Dictionary<string, IMvxValueConverter> ();

		public void AddOrOverwrite (string name, IMvxValueConverter converter)
		{
			lock (converters)
				converters [name] = converter;
		}

		public IMvxValueConverter Find (string name)
		{
			lock (converters)
				return name != null && converters.TryGetValue (name, out var c) ? c : null;
		}
	}
}

namespace MvvmCross.Platform.UI
{
	public class MvxColor
	{
		public MvxColor (int red, int green, int blue, int alpha = 255) { R = red; G = green; B = blue; A = alpha; }
		public int R { get; }
		public int G { get; }
		public int B { get; }
		public int A { get; }
	}
}

namespace MvvmCross.Platform.Droid
{
	public interface IMvxAndroidGlobals
	{
		Android.Content.Context ApplicationContext { get; }
	}
}

namespace MvvmCross.Platform.Droid.Platform
{
	public interface IMvxAndroidCurrentTopActivity
	{
		Android.App.Activity Activity { get; }
	}

	/// <summary>The top activity is the host's.</summary>
	public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
	{
		public Android.App.Activity Activity => Android.App.ActivityThread.TopActivity;
	}

	public class MvxAndroidMainThreadDispatcher : MvvmCross.Platform.Core.IMvxMainThreadDispatcher
	{
		public bool RequestMainThreadAction (Action action, bool maskExceptions = true)
		{
			// This stub ignores maskExceptions, unlike MvvmCross, which catches and traces an
			// exception the action throws when the flag is true.
			Android.App.ActivityThread.RunOnUiThread (action);
			return true;
		}
	}
}
