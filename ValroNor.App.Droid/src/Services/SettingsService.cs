/*
 * Keeps the app's settings in the device's shared preferences. A setting that is not stored yet
 * takes the default it is asked with, and that default is stored, so the next launch reads the
 * same value.
 */
using Android.Content;

namespace ValroNor.App.Droid.Services
{
    public enum AppSetting
    {
        DeviceID
    }

    public class SettingsService
    {
        public string GetSetting(AppSetting setting, string defaultValue)
        {
            var preferences = Xamarin.Forms.Forms.Context.GetSharedPreferences("settings", FileCreationMode.Private);
            var value = preferences.GetString(setting.ToString(), null);
            if (value == null)
            {
                value = defaultValue;
                preferences.Edit().PutString(setting.ToString(), value).Commit();
            }
            return value;
        }
    }
}
