/*
 * Interface for reading and writing boolean preferences by key.
 */
namespace ElraLin
{
    public interface IPreferences
    {
        bool GetBoolean(string key, bool defaultValue = false);
        void SetBoolean(string key, bool value);
    }
}
