/*
 * Android bootstrap action that loads the MvvmCross Json plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Json;

namespace ElraLin.Droid.Bootstrap
{
	public class JsonPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Json.PluginLoader>
	{
	}
}
