/*
 * Android bootstrap action that loads the MvvmCross Visibility plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Visibility;

namespace ElraLin.Droid.Bootstrap
{
	public class VisibilityPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Visibility.PluginLoader>
	{
	}
}
