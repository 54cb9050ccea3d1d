/*
 * Start-up tests: what the greeting copies into App, the order and buttons of the service's
 * alerts, the accounts list and its empty state, a launch with the service stopped, the action bar
 * coin counter, the persisted device id and manifest values, and the Java type registrations.
 * Where an alert's effect is only an Android intent, it is checked in captured console output.
 */
using System;
using System.IO;
using System.Linq;
using Android.Widget;
using Java.Interop;
using ValroNor.App.Droid.Services;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.DTO;
using ValroNor.DTO.Responses;
using ValroNor.App.WebClient;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using Xamarin.Forms;
using Xunit;
using static AppTests.AppHost;
using App = ValroNor.App.App;

namespace AppTests
{
    // Launch, greeting, accounts list, device info and the binding's registrations.
    public class StartTests
    {
        [Fact]
        public void TheGreetingCopiesTheServicesSettingsAndShowsItsAlertsInOrder()
        {
            var log = new StringWriter();
            var console = Console.Out;
            // The synchronized writer takes writes from other threads. The original writer is
            // restored in finally so later tests print normally.
            Console.SetOut(TextWriter.Synchronized(log));
            try
            {
                // Three alerts, answered in this order: a plain notice, a download offer, a rate
                // request.
                Launch(withCredits: true, catalogue: c =>
                {
                    c.PayPalActive = true;
                    c.Alerts.Add(new AlertResponse { Message = "Maintenance tonight", LinkType = LinkType.None });
                    c.Alerts.Add(new AlertResponse { Title = "Try it", Message = "Get our other app", Link = "com.other.app", LinkType = LinkType.GetGooglePlus });
                    c.Alerts.Add(new AlertResponse { Title = "Like us?", Message = "Please rate us", LinkType = LinkType.RateApp });
                });
                // A tap while the greeting is awaited waits for that greeting instead of greeting again.
                Tap(Current, "Add booster");

                var notice = Answer("Maintenance tonight");
                Assert.Equal("SocialBoost", notice.Title);
                Assert.Null(notice.Accept);
                var download = Answer("Get our other app", accept: true);
                Assert.Equal(new[] { "Try it", "Download Now!", "Later" }, new[] { download.Title, download.Accept, download.Cancel });
                var rate = Answer("Please rate us", accept: true);
                Assert.Equal("Rate Us!", rate.Accept);
                // Accepting the rate request opens the app's own listing. The wait is for that
                // intent to be logged.
                Until(() => log.ToString().Contains("id=com.valronor.socialboost"));
                NoAlert();
            }
            finally
            {
                Console.SetOut(console);
            }

            // A device without a store opens the listing's web page.
            Assert.Contains("No activity found to handle Intent { act=android.intent.action.VIEW dat=market://details?id=com.other.app", log.ToString());
            Assert.Contains("START Intent { act=android.intent.action.VIEW dat=https://play.google.com/store/apps/details?id=com.other.app", log.ToString());
            Assert.Contains("dat=https://play.google.com/store/apps/details?id=com.valronor.socialboost", log.ToString());
            Assert.Equal(1200, App.Credits);
            Assert.True(App.PayPalActive);
            Assert.Equal("paypal-client-id", App.PayPalClientId);
            Assert.Equal("support@mail.example", App.SupportEmail);
            Assert.True(App.ReadyToOrder);
            Assert.Equal(3, App.Products.Count());
            Assert.Equal(2, App.Providers.Count());
            // Shown alerts are removed from App.Alerts.
            Assert.Empty(App.Alerts);
        }

        [Fact]
        public void TheListShowsTheDevicesAccountsOrItsEmptyState()
        {
            // A fresh device has no accounts, so the empty label shows until a refresh pulls in
            // the account added outside the app.
            Greeted(withCredits: true);
            var page = App.NavigationPage.RootPage;
            var empty = Find<Label>(page);
            var list = Find<ListView>(page);
            Assert.Equal("Boosters", page.Title);
            Assert.True(empty.IsVisible);

            new TotalClient().AddAccount(OS.Android, DeviceId, "pkg", new AddAccountRequest { Provider = "PhotoNetFollowers", UsernameOrId = "sunny.days" }).Wait();
            OnMain(((IListViewController)list).SendRefreshing);

            Until(() => !empty.IsVisible);
            Assert.Equal("Sunny Days", list.ItemsSource.Cast<InfoResponse>().Single().DisplayName);
        }

        [Fact]
        public void WithTheServiceDownTheListAlertsAndAddingOnlyRetries()
        {
            // Launching without the service only shows the connectivity alert. The restart is in
            // finally so later tests find the service.
            StopService();
            try
            {
                Launch();
                Answer("Cannot load your accounts. Please check your connectivity");
            }
            finally
            {
                RestartService();
            }
            Assert.False(App.Hellowed);

            // The tap retries the greeting instead of opening the add page, and the app stays on
            // the accounts list.
            Tap(Current, "Add booster");

            Until(() => App.Hellowed && !List.IsBusy);
            Assert.IsType<AccountsListPage>(Current);
        }

        [Fact]
        public void TheCoinCounterShowsTheCredits()
        {
            var activity = Greeted(withCredits: true);

            Assert.Equal("1200", ((TextView)activity.ActionBar.CustomView).Text);
        }

        [Fact]
        public void TheDeviceKeepsItsIdAcrossLaunchesAndReadsTheManifest()
        {
            var storage = Path.Combine(Path.GetTempPath(), "valronor-tests", Guid.NewGuid().ToString("n"));
            Greeted();
            // The id is read after ANDROID_DATA points to a fresh directory. A launch and stop
            // must keep it, while another directory gives a new id.
            Environment.SetEnvironmentVariable("ANDROID_DATA", storage);
            var first = new DeviceInfoService();
            var id = first.DeviceId;

            Launcher.Launcher.Stop(Launcher.Launcher.Start());
            var second = new DeviceInfoService();

            Assert.Matches("^[0-9a-f]{32}$", id);
            Assert.Equal(id, second.DeviceId);
            Environment.SetEnvironmentVariable("ANDROID_DATA", storage + "-other");
            Assert.NotEqual(id, new DeviceInfoService().DeviceId);
            Assert.Equal("com.valronor.socialboost", second.PackageName);
            Assert.Equal("3.0", second.AppVersion);
        }

        [Fact]
        public void TheBindingsTypeRegistrationsAreHandedToTheRuntimeAtStart()
        {
            // Each registered Java name maps to its managed type. An unregistered name gives null.
            Launch();

            Assert.Equal(typeof(SolraVo.Payments.PayPalService), TypeManager.GetJavaToManagedType("com/paypal/android/sdk/payments/PayPalService"));
            Assert.Equal(typeof(SolraVo.K), TypeManager.GetJavaToManagedType("com/paypal/android/sdk/K"));
            Assert.Null(TypeManager.GetJavaToManagedType("com/paypal/android/sdk/Unknown"));
        }
    }
}
