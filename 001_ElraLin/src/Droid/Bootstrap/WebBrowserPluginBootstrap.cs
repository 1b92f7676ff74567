/*
 * Android bootstrap action that loads the MvvmCross WebBrowser plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.WebBrowser;

namespace ElraLin.Droid.Bootstrap
{
	public class WebBrowserPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.WebBrowser.PluginLoader>
	{
	}
}
