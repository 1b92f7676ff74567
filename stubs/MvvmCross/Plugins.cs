// Stand-in for the MvvmCross 5 plugins the app loads: Color, Visibility, WebBrowser, Email, File, Json, DownloadCache.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.UI;

namespace MvvmCross.Plugins
{
	/// <summary>Starts an intent from the top activity (or, with none, the application context).</summary>
	static class MvxAndroidTask
	{
		internal static void StartActivity (Intent intent)
		{
			var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity;
			if (activity != null) {
				activity.StartActivity (intent);
				return;
			}
			intent.AddFlags (ActivityFlags.NewTask);
			Mvx.Resolve<IMvxAndroidGlobals> ().ApplicationContext.StartActivity (intent);
		}
	}
}

namespace MvvmCross.Plugins.Color
{
	/// <summary>Registers the "NativeColor" converter.</summary>
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () => Mvx.Resolve<IMvxValueConverterRegistry> ().AddOrOverwrite ("NativeColor", new MvxNativeColorValueConverter ());
	}

	/// <summary>MvxColor -> Android.Graphics.Color.</summary>
	public class MvxNativeColorValueConverter : MvxValueConverter<MvxColor, Android.Graphics.Color>
	{
		protected override Android.Graphics.Color Convert (MvxColor value, Type targetType, object parameter, CultureInfo culture) =>
			value == null ? Android.Graphics.Color.Transparent : Android.Graphics.Color.Argb (value.A, value.R, value.G, value.B);
	}
}

namespace MvvmCross.Plugins.Visibility
{
	/// <summary>Registers the "Visibility" and "InvertedVisibility" converters.</summary>
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded ()
		{
			var registry = Mvx.Resolve<IMvxValueConverterRegistry> ();
			registry.AddOrOverwrite ("Visibility", new MvxVisibilityValueConverter ());
			registry.AddOrOverwrite ("InvertedVisibility", new MvxInvertedVisibilityValueConverter ());
		}
	}

	/// <summary>True (a true bool, a positive number, a non-empty string, any other object) -> Visible, else Gone.</summary>
	public class MvxVisibilityValueConverter : IMvxValueConverter
	{
		protected virtual bool Invert => false;

		static bool IsTrue (object value) => value switch {
			null => false,
			bool b => b,
			string s => s.Length > 0,
			IConvertible c when value.GetType ().IsPrimitive => c.ToDouble (CultureInfo.InvariantCulture) > 0,
			_ => true
		};

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture) =>
			IsTrue (value) != Invert ? ViewStates.Visible : ViewStates.Gone;

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture) =>
			(value is ViewStates v && v == ViewStates.Visible) != Invert;
	}

	public class MvxInvertedVisibilityValueConverter : MvxVisibilityValueConverter
	{
		protected override bool Invert => true;
	}
}

namespace MvvmCross.Plugins.WebBrowser
{
	public interface IMvxWebBrowserTask
	{
		void ShowWebPage (string url);
	}

	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () => Mvx.RegisterSingleton<IMvxWebBrowserTask> (new MvxWebBrowserTask ());
	}

	/// <summary>An ACTION_VIEW intent for the url, started from the top activity.</summary>
	public class MvxWebBrowserTask : IMvxWebBrowserTask
	{
		public void ShowWebPage (string url) => MvxAndroidTask.StartActivity (new Intent (Intent.ActionView, Android.Net.Uri.Parse (url)));
	}

}

namespace MvvmCross.Plugins.Email
{
	public class EmailAttachment
	{
		public string FileName { get; set; }
		public string ContentType { get; set; }
		public Stream Content { get; set; }
	}

	public interface IMvxComposeEmailTaskEx
	{
		void ComposeEmail (IEnumerable<string> to, IEnumerable<string> cc = null, string subject = null, string body = null,
			bool isHtml = false, IEnumerable<EmailAttachment> attachments = null, string dialogTitle = null);
	}

	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () => Mvx.RegisterSingleton<IMvxComposeEmailTaskEx> (new MvxComposeEmailTask ());
	}

	/// <summary>An ACTION_SEND intent with the addresses, subject and body (attachments are not supported).</summary>
	public class MvxComposeEmailTask : IMvxComposeEmailTaskEx
	{
		public void ComposeEmail (IEnumerable<string> to, IEnumerable<string> cc = null, string subject = null, string body = null,
			bool isHtml = false, IEnumerable<EmailAttachment> attachments = null, string dialogTitle = null)
		{
			var intent = new Intent (Intent.ActionSend);
			intent.SetType (isHtml ? "text/html" : "text/plain");
			if (to != null)
				intent.PutExtra (Intent.ExtraEmail, to.ToArray ());
			if (cc != null)
				intent.PutExtra (Intent.ExtraCc, cc.ToArray ());
			intent.PutExtra (Intent.ExtraSubject, subject ?? "");
			intent.PutExtra (Intent.ExtraText, body ?? "");
			// This stub ignores dialogTitle and starts the intent directly, unlike MvvmCross,
			// which wraps it in a chooser titled with that text.
			MvxAndroidTask.StartActivity (intent);
		}
	}
}

// The app loads these three but resolves none of their services, so their loaders register nothing.
namespace MvvmCross.Plugins.File
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () { }
	}
}

namespace MvvmCross.Plugins.Json
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () { }
	}
}

namespace MvvmCross.Plugins.DownloadCache
{
	public class PluginLoader : IMvxPluginLoader
	{
		public void EnsureLoaded () { }
	}
}
