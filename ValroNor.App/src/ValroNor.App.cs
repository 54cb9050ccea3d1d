/*
 * Builds the app's navigation shell and keeps process-wide static state that other code reads and
 * writes: service settings, alerts, providers, products and the credit balance. The shell is a
 * master-detail page with a drawer menu and a navigation stack whose root is the accounts list.
 * Changes to the credit balance are announced through the CreditsChanged event. The first time the
 * accounts list appears, a loop starts that runs every ten seconds. Once Hellowed is true, each
 * pass sends pending store purchases to the backend for validation, takes the credit balance the
 * server returns and then consumes each validated purchase.
 */
using System;
using System.Collections.Generic;
using Xamarin;
using Xamarin.Forms;
using System.Threading.Tasks;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.WebClient;
using ValroNor.App.ViewModels;
using ValroNor.DTO.Responses;

namespace ValroNor.App
{
    public class App : Application
    {
        public const string APP_TITLE = "SocialBoost";
        public const int ClientVersion = 3;
        public static bool UseXamarinInsights;
        /// <summary>
        /// Makes sure the purchase-check loop starts only once, because the Appearing handler runs
        /// every time the accounts list is shown.
        /// </summary>
        private static bool inappTimerStarted = false;
        /// <summary>
        /// While this is false, each pass of CheckOrders only waits ten seconds and schedules the
        /// next pass.
        /// </summary>
        public static bool Hellowed = false;

        public static string SupportEmail { get; set; }
        public static string GoogleAppPublicKey { get; set; }
        public static bool ReadyToOrder { get; set; }
        public static string PayPalClientId { get; set; }
        public static bool PayPalActive { get; set; }
        public static decimal MaxInAppPurchasePrice { get; set; }

        public static List<AlertResponse> Alerts { get; set; }
        public static IEnumerable<ProviderResponse> Providers { get; set; }
        public static IEnumerable<ProductResponse> Products { get; set; }

        private static float _credits;
        /// <summary>
        /// The setter raises CreditsChanged only when the new value differs exactly from the old
        /// float. For example, setting 5 when the balance is already 5 raises nothing.
        /// </summary>
        public static float Credits
        {
            get { return _credits; }
            set
            {
                float credits = _credits;
                _credits = value;
                if (credits != _credits)
                {
                    CreditsHasChanged();
                }
            }
        }

        public static event EventHandler<float> CreditsChanged;

        /// <summary>
        /// Raises the event with a null sender and the current balance, even if nothing changed,
        /// when called directly.
        /// </summary>
        public static void CreditsHasChanged()
        {
            if (CreditsChanged != null)
            {
                CreditsChanged(null, Credits);
            }
        }
        
        public static MasterDetailPage MasterPage;
        public static NavigationPage NavigationPage;

        /// <summary>
        /// The useXamarinInsights flag is only stored in the static UseXamarinInsights field for
        /// other code to read.
        /// </summary>
        public App(bool useXamarinInsights = true)
        {
            SupportEmail = "support@mail.example";

            UseXamarinInsights = useXamarinInsights;

            var accountsViewModel = new AccountsListViewModel();

            var accountsListPage = new AccountsListPage
            {
                BindingContext = accountsViewModel,
                Title = "Boosters",
                Icon = "Menu.png"
            };

            NavigationPage = new NavigationPage(accountsListPage);
            NavigationPage.SetHasBackButton(accountsListPage, false);

            MasterPage = new MasterDetailPage
            {
                Master = new DrawerPage
                {
                    Icon = "Menu.png",
                },
                Detail = NavigationPage
            };

            MainPage = MasterPage;

            // OnAppearing on the view model runs on every appearance, but the purchase loop starts
            // only on the first one.
            accountsListPage.Appearing += (s, e) =>
            {
                accountsViewModel.OnAppearing();

                if (inappTimerStarted)
                {
                    return;
                }

                inappTimerStarted = true;

                CheckOrders();
            };

            NavigationPage.SetTitleIcon(MainPage, null);
        }

        /// <summary>
        /// Each pass reads pending purchases from the platform store service and validates each one
        /// with Restored set to true. After the delay, it calls itself again without awaiting, so
        /// the passes go on with no stop condition.
        /// </summary>
        private static async void CheckOrders()
        {
            if (Hellowed)
            {
                var iapService = DependencyService.Get<IIAPService>();
                var deviceInfoService = DependencyService.Get<IDeviceInfoService>();
                var client = new TotalClient();
                var purchases = await iapService.GetPurchases();

                // A null purchase list skips validation for this pass, but the loop still
                // reschedules.
                if (purchases != null)
                {
                    foreach (var purchase in purchases)
                    {
                        try
                        {
                            var result = await client.ValidatePurchase(deviceInfoService.DeviceId,
                                                                       new DTO.Requests.PurchaseRequest
                                                                       {
                                                                           PaymentId = purchase.PaymentId,
                                                                           PaymentMethod =
                                                                               purchase.PurchaseRequest.PaymentMethod,
                                                                           ProductSKU =
                                                                               purchase.PurchaseRequest.ProductSKU,
                                                                           Receipt = purchase.Receipt,
                                                                           Restored = true
                                                                       });

                            // The server's remaining credit replaces the local balance rather than
                            // being added to it.
                            Credits = result.RemainingCredit;

                            // A purchase is consumed only after it validates. If validation or
                            // consumption throws, the catch moves on to the next purchase, and
                            // that purchase is offered again on a later pass.
                            await iapService.ConsumePurchase(purchase.PurchaseRequest.ProductSKU,
                                                             purchase.Receipt);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            await Task.Delay(TimeSpan.FromSeconds(10));

            CheckOrders();
        }
    }
}
