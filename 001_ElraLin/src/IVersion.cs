/*
 * Interface giving the app's version string and application name.
 */
namespace ElraLin
{
    public interface IVersion
    {
        string GetVersion();
        string ApplicationName();
    }
}
