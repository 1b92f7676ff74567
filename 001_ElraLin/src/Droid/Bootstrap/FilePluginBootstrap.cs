/*
 * Android bootstrap action that loads the MvvmCross File plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.File;

namespace ElraLin.Droid.Bootstrap
{
	public class FilePluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.File.PluginLoader>
	{
	}
}
