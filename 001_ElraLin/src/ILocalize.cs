/*
 * Interface that gives shared code the current culture, resources and strings looked up by key.
 */
using System.Globalization;
using System.Resources;

namespace ElraLin
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        ResourceManager GetResourceManager();
        string GetString(string index);
    }
}
