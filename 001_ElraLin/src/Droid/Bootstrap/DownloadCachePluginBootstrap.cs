/*
 * Android bootstrap action that loads the MvvmCross DownloadCache plugin loader.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.DownloadCache;

namespace ElraLin.Droid.Bootstrap
{
	public class DownloadCachePluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.DownloadCache.PluginLoader>
	{
	}
}
