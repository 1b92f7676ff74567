/*
 * Android bootstrap action that loads the MvvmCross Color plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Color;

namespace ElraLin.Droid.Bootstrap
{
	public class ColorPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Color.PluginLoader>
	{
	}
}
