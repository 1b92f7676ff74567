using System.Globalization;
using Java.Util;
using Android.Runtime;
using System.Resources;
using System.Reflection;

namespace ElraLin.Droid
{
  public class Localize : ILocalize
  {
    ResourceManager resman;
    public Localize ()
    {
      resman = AppResources.ResourceManager;
    }

    public CultureInfo GetCurrentCultureInfo ()
    {
      // Java locales use an underscore, as in de_DE, while CultureInfo needs de-DE.
      CultureInfo ci = new CultureInfo (Locale.Default.ToString().Replace("_", "-"));
      return ci;
    }

    public ResourceManager GetResourceManager()
    {
      return resman;
    }

    public string GetString (string index)
    {
      // ResourceManager falls back through parent cultures to the neutral resources when no exact
      // match exists.
      return resman.GetString(index, GetCurrentCultureInfo());
    }
  }
}
