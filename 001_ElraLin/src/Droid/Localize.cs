/*
 * Serves localized strings from the AppResources resource manager, choosing the culture from the
 * device's Java default locale at each lookup.
 */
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
      // CultureInfo takes the language tag (de-DE, sr-Latn-RS), not the Java name (de_DE, sr_RS_#Latn).
      return new CultureInfo (Locale.Default.ToLanguageTag());
    }

    public ResourceManager GetResourceManager()
    {
      return resman;
    }

    public string GetString (string index)
    {
      // The locale is reread on every call, so a locale change applies to the next lookup; a
      // missing key yields null.
      return resman.GetString(index, GetCurrentCultureInfo());
    }
  }
}
