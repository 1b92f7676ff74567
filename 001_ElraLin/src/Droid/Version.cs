/*
 * Reports the app's version name and launcher label from the package information of the
 * application context captured at construction.
 */
using XLabs.Ioc;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using Android.Content.PM;

namespace ElraLin.Droid
{
  public class Version : IVersion
  {
    Android.Content.Context appContext;

    public Version()
    {
      appContext = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
    }

    public string GetVersion ()
    {
			// Flags 0 asks only for basic package info, which includes the version name.
			return appContext.PackageManager.GetPackageInfo(appContext.PackageName, 0).VersionName;
    }

    public string ApplicationName()
    {
      PackageManager PackManager = appContext.PackageManager;
      ApplicationInfo appInfo = PackManager.GetPackageInfo(appContext.PackageName, 0).ApplicationInfo;

      return appInfo.LoadLabel(PackManager);
    }
  }
}
