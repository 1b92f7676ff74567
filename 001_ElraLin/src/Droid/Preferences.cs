/*
 * Reads and writes boolean settings in the app's default SharedPreferences through one editor
 * created at construction.
 */
using Android.Content;
using Android.Preferences;
using Android.App;



namespace ElraLin.Droid
{
	public class Preferences : IPreferences
	{
		ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
		ISharedPreferencesEditor editor;


		public Preferences ()
		{
			editor = prefs.Edit ();
		}

		public bool GetBoolean (string key, bool defaultValue = false)
		{
			return prefs.GetBoolean (key, defaultValue);
		}

		public void SetBoolean(string key, bool value)
		{
			editor.PutBoolean (key, value);
			// Apply commits to memory at once and writes to disk in the background, so a following
			// GetBoolean already sees the value.
			editor.Apply ();
		}
	}
}
