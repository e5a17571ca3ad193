/*
 * Reads and writes string settings in the application's default shared preferences by key; a
 * missing key yields the given default.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;

namespace CatalogueForms.Droid
{	
	public class UserPreference : IPreferenceInterface
	{	
		public UserPreference ()
		{
			
		}

		public string GetPreferenceString(string key, string defaultValue)
		{		
			return PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetString(key, defaultValue);
		}

		public void SetPreferenceString(string key, string value)
		{
			//Edit preference
			ISharedPreferencesEditor edit = PreferenceManager.GetDefaultSharedPreferences(global::Android.App.Application.Context).Edit();
			edit.PutString(key, value);
			// Apply updates the in-memory preferences at once and writes them to disk in the
			// background.
			edit.Apply();
		}
	}
}
