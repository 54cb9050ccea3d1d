/*
 * Gives the shared code device details through the Forms dependency service: a device id read from
 * settings, the installed version name, the package name and a way to open a store listing. The id
 * and the version are looked up once and then cached in fields.
 */
using Android.Content;
using Android.Content.PM;
using System;
using ValroNor.App.Droid.Services;
using ValroNor.App.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(DeviceInfoService))]
namespace ValroNor.App.Droid.Services
{
    public class DeviceInfoService : IDeviceInfoService
    {
        private string _deviceId;
        private string _appVersion;

        public string DeviceId
        {
            // On first read, asks SettingsService for the stored id and passes a fresh GUID as the
            // default, formatted "n" (32 hex digits, no hyphens). Later reads return the cached
            // value.
            get { return _deviceId ?? (_deviceId = new SettingsService().GetSetting(AppSetting.DeviceID, Guid.NewGuid().ToString("n"))); }
        }

        public string AppVersion
        {
            // Reads this package's VersionName from the package manager on first use, then reuses
            // the cached string.
            get { return _appVersion ?? (_appVersion = Xamarin.Forms.Forms.Context.ApplicationContext.PackageManager.GetPackageInfo(PackageName, 0).VersionName); }
        }

        public string PackageName {
            get { return Xamarin.Forms.Forms.Context.PackageName; }
        }

        public void GotoApp(string packageName = null)
        {
            // A null or empty name opens the listing for this app itself.
            if (string.IsNullOrEmpty(packageName))
                packageName = this.PackageName;

            var uri = global::Android.Net.Uri.Parse("market://details?id=" + packageName);
            var intent = new global::Android.Content.Intent(Intent.ActionView, uri);
            // NoHistory keeps the store screen off the back stack; MultipleTask together with
            // NewDocument opens it as a separate task.
            intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.MultipleTask | ActivityFlags.NewDocument);

            try
            {
                Xamarin.Forms.Forms.Context.StartActivity(intent);
            }
            catch (Exception)
            {
                // If starting the market: intent throws, the same listing is opened as a Play
                // Store web page instead.
                Xamarin.Forms.Forms.Context.StartActivity(new global::Android.Content.Intent(Intent.ActionView, 
                    Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + packageName)));
            }
        }
    }
}
