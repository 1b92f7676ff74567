/*
 * Android bootstrap action that loads the MvvmCross Email plugin.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Email;

namespace ElraLin.Droid.Bootstrap
{
	public class EmailPluginBootstrap
		: MvxPluginBootstrapAction<MvvmCross.Plugins.Email.PluginLoader>
	{
	}
}
