// Starts the app as the launcher does, on the stand-ins, against the service stand-in running in
// this process, and acts as its user: finds views, taps, answers dialogs. A touch acts on the main
// thread, where it arrives on a device.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using ValroNor.App;
using ValroNor.App.Droid.Services;
using ValroNor.App.Services;
using ValroNor.App.ViewModels;
using ValroNor.App.WebClient;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.Service;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xamarin.InAppBilling;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppTests
{
    public static class AppHost
    {
        static readonly string DataFile = Path.Combine(AppContext.BaseDirectory, "service-data.json");
        public static readonly Backend Service = new Backend(Backend.LoadCatalogue(DataFile));
        public static readonly string Url;
        static WebApplication web;
        static Activity running;
        /// <summary>
        /// The packageName query value that each path of the service last received.
        /// </summary>
        public static readonly ConcurrentDictionary<string, string> PackageNames = new ConcurrentDictionary<string, string>();

        static AppHost()
        {
            web = Serve("http://127.0.0.1:0");
            Url = web.Urls.First() + "/";
            Environment.SetEnvironmentVariable("VALRONOR_SERVICE_URL", Url);
        }

        public static void StopService()
        {
            web.StopAsync().Wait();
        }

        public static void RestartService()
        {
            web = Serve(Url);
        }

        static WebApplication Serve(string url)
        {
            var app = Service.Build(url);
            app.Use((context, next) =>
            {
                PackageNames[context.Request.Path] = context.Request.Query["packageName"];
                return next();
            });
            app.Start();
            return app;
        }

        public static string DeviceId { get; private set; }

        /// <summary>
        /// A new device with its own storage and id, holding 1200 credits bought before the
        /// launch or none; a fresh catalogue without alerts; the store and the receipt check
        /// unpaid; then the app started as the launcher does.
        /// </summary>
        public static Activity Launch(bool withCredits = false, Action<Catalogue> catalogue = null)
        {
            // A process's work ends with it: the last launch's load, started by the Appearing
            // queued on the main thread, would greet the new one if it were still in flight.
            if (running != null)
            {
                OnMain(() => { });
                Until(() => !List.IsBusy);
            }

            var storage = Path.Combine(Path.GetTempPath(), "valronor-tests", Guid.NewGuid().ToString("n"));
            DeviceId = Guid.NewGuid().ToString("n");
            Directory.CreateDirectory(Path.Combine(storage, "com.valronor.socialboost", "shared_prefs"));
            File.WriteAllText(Path.Combine(storage, "com.valronor.socialboost", "shared_prefs", "settings.txt"), "DeviceID=" + DeviceId);
            Environment.SetEnvironmentVariable("ANDROID_DATA", storage);

            if (withCredits)
            {
                Backend.ReceiptCheck = request => true;
                new TotalClient().ValidatePurchase(DeviceId, new PurchaseRequest
                {
                    PaymentId = Guid.NewGuid().ToString(),
                    PaymentMethod = PaymentMethod.GoogleInAppBilling,
                    ProductSKU = "credits_1200",
                    Receipt = "token"
                }).Wait();
            }

            var fresh = Backend.LoadCatalogue(DataFile);
            fresh.Alerts.Clear();
            catalogue?.Invoke(fresh);
            Service.Catalogue.Alerts = fresh.Alerts;
            Service.Catalogue.PayPalActive = fresh.PayPalActive;
            Service.Catalogue.ReadyToOrder = fresh.ReadyToOrder;
            Backend.ReceiptCheck = request => false;
            InAppBillingHandler.Inventory = new List<Product>();
            Activity.ExternalScreen = intent => Tuple.Create(Result.Canceled, (Intent)null);
            while (FormsApplicationActivity.Alerts.TryTake(out _)) { }

            // What a new process starts with.
            App.Hellowed = false;
            if (running != null)
            {
                // A new device's store account owns nothing.
                var store = DependencyService.Get<IIAPService>();
                foreach (var owned in store.GetPurchases().Result)
                    store.ConsumePurchase(owned.PurchaseRequest.ProductSKU, owned.Receipt).Wait();
                Launcher.Launcher.Stop(running);
                DependencyService.RegisterSingleton<IDeviceInfoService>(new DeviceInfoService());
            }

            return running = Launcher.Launcher.Start();
        }

        /// <summary>
        /// Launches and waits until the greeting has succeeded and the list has loaded.
        /// </summary>
        public static Activity Greeted(bool withCredits = false, Action<Catalogue> catalogue = null)
        {
            var activity = Launch(withCredits, catalogue);
            Until(() => App.Hellowed && !List.IsBusy);
            return activity;
        }

        public static AccountsListViewModel List
        {
            get { return (AccountsListViewModel)App.NavigationPage.RootPage.BindingContext; }
        }

        public static Page Current
        {
            get { return App.NavigationPage.CurrentPage; }
        }

        public static AlertArguments NextAlert()
        {
            AlertArguments alert;
            Assert.True(FormsApplicationActivity.Alerts.TryTake(out alert, TimeSpan.FromSeconds(10)), "no dialog opened");
            return alert;
        }

        /// <summary>
        /// The next dialog, checked for its message and answered.
        /// </summary>
        public static AlertArguments Answer(string message, bool accept = false)
        {
            var alert = NextAlert();
            Assert.Equal(message, alert.Message);
            alert.SetResult(accept);
            return alert;
        }

        public static void NoAlert()
        {
            AlertArguments alert;
            Assert.False(FormsApplicationActivity.Alerts.TryTake(out alert, TimeSpan.FromMilliseconds(300)), "unexpected dialog: " + alert?.Message);
        }

        public static void Until(Func<bool> condition, int seconds = 10)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        public static IEnumerable<Element> Views(Element root)
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Views(child))
                    yield return descendant;
            }
        }

        public static T Find<T>(Page page, Func<T, bool> match = null) where T : Element
        {
            return Views(page).OfType<T>().First(x => match == null || match(x));
        }

        public static Button Button(Page page, string text)
        {
            return Find<Button>(page, b => b.Text == text);
        }

        public static void OnMain(Action touch)
        {
            Android.App.Application.SynchronizationContext.Send(_ => touch(), null);
        }

        public static void Tap(Button button)
        {
            OnMain(((IButtonController)button).SendClicked);
        }

        public static void Tap(Page page, string toolbarItem)
        {
            OnMain(() => page.ToolbarItems.Single(x => x.Text == toolbarItem).Command.Execute(null));
        }
    }
}
