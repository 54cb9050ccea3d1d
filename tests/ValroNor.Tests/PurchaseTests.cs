/*
 * Opens the buy page of a freshly launched app through AppHost and drives a purchase on it, then
 * checks the dialog, App.Credits and what the store still owns. Each test decides how the purchase
 * ends by setting Activity.ExternalScreen, which answers the store or PayPal screen, and
 * Backend.ReceiptCheck, which accepts or refuses the receipt. Taps and selections run on the main
 * thread. OpenBuyPage installs a recorder that keeps every screen intent in screens and answers it
 * as cancelled. StorePays replaces that recorder with an answer that reports the purchase as paid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using ValroNor.App.Droid;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.ViewModels;
using ValroNor.DTO.Responses;
using ValroNor.Service;
using Xamarin.Forms;
using Xamarin.InAppBilling;
using Xunit;
using static AppTests.AppHost;
using App = ValroNor.App.App;

namespace AppTests
{
    // Buying credits through the store or PayPal, the purchase check loop and activity results.
    public class PurchaseTests
    {
        /// <summary>
        /// External screens can be opened off the test thread, so the recorder adds to this list
        /// under a lock.
        /// </summary>
        readonly List<Intent> screens = new List<Intent>();

        /// <summary>
        /// The recorder is installed after Greeted because Launch resets ExternalScreen to a plain
        /// cancel. The method returns only once the page lists three products, so callers can
        /// choose one at once.
        /// </summary>
        Page OpenBuyPage(Action<Catalogue> catalogue = null)
        {
            Greeted(catalogue: catalogue);
            Activity.ExternalScreen = intent =>
            {
                lock (screens)
                    screens.Add(intent);
                return Tuple.Create(Result.Canceled, (Intent)null);
            };
            Tap(Current, "Buy credits");
            Until(() => Current is BuyCoinsPage && Products(Current).Count() == 3);
            return Current;
        }

        static IEnumerable<ProductResponse> Products(Page page)
        {
            return ((IEnumerable<ProductResponse>)Find<ListView>(page).ItemsSource).ToList();
        }

        static void Choose(Page page, string sku)
        {
            // In these tests the payment screen follows a selection, so choosing a product is what
            // starts a purchase.
            OnMain(() => Find<ListView>(page).SelectedItem = Products(page).Single(x => x.SKU == sku));
        }

        /// <summary>
        /// The store's purchase screen, answered as paid.
        /// </summary>
        static void StorePays()
        {
            // Each answer carries fresh ids. The orderId starts with "GPA." and the productId
            // repeats the ITEM_ID that the app asked for, so no two purchases share a payment id.
            Activity.ExternalScreen = intent => Tuple.Create(Result.Ok, new Intent("result")
                .PutExtra("INAPP_PURCHASE_DATA", "{\"orderId\":\"GPA." + Guid.NewGuid() + "\",\"productId\":\"" + intent.GetStringExtra("ITEM_ID") + "\",\"purchaseToken\":\"token-" + Guid.NewGuid() + "\"}")
                .PutExtra("INAPP_DATA_SIGNATURE", "signature"));
        }

        static IEnumerable<ValroNor.App.Models.NativePurchaseResult> Owned()
        {
            return DependencyService.Get<IIAPService>().GetPurchases().Result;
        }

        [Fact]
        public void LeavingTheStoreUnpaidGivesNoCredits()
        {
            var page = OpenBuyPage();
            Assert.Equal(new[] { "$0.99", "$4.99", "$9.99" }, Products(page).Select(x => x.FormattedPrice));
            Assert.Equal("$0.0099 per unit", Products(page).First().Description);

            Choose(page, "credits_100");

            // The test waits for both the screen and the end of the busy state, so the checks
            // below see the settled outcome of the cancel.
            Until(() => screens.Any() && !((BuyCoinsViewModel)page.BindingContext).IsBusy);
            // With PayPal not switched on, the store's billing PURCHASE screen is the one that
            // opens.
            Assert.Equal("Intent { act=com.android.vending.billing.PURCHASE }", screens.Single().ToString());
            Assert.Equal("credits_100", screens.Single().GetStringExtra("ITEM_ID"));
            NoAlert();
            Assert.Equal(0, App.Credits);
        }

        [Fact]
        public void APaidStorePurchaseIsCreditedConsumedAndAnnounced()
        {
            var page = OpenBuyPage();
            // The store lists a local price here. The 550 credits still come from the service
            // catalogue's Quantity for this SKU and not from the price.
            InAppBillingHandler.Inventory = new List<Product> { new Product { ProductId = "credits_550", Price = "4,79 €" } };
            // Only payment ids that start with "GPA." are accepted, and StorePays' orderId does.
            Backend.ReceiptCheck = request => request.PaymentId.StartsWith("GPA.");
            StorePays();

            Choose(page, "credits_550");

            Answer("550 credits were added to your account");
            Assert.Equal(550, App.Credits);
            // The action bar's custom view shows the new balance as text.
            Assert.Equal("550", ((TextView)((Activity)Forms.Context).ActionBar.CustomView).Text);
            // The purchase is consumed once it has been credited, so the store owns nothing
            // afterwards.
            Assert.Empty(Owned());
        }

        [Fact]
        public void TheServicesRefusalAlertsAndThePurchaseStaysOwned()
        {
            var page = OpenBuyPage();
            // ReceiptCheck stays as Launch left it, refusing, so the service answers with 402.
            StorePays();

            Choose(page, "credits_550");

            var alert = Answer("An error occured during purchase operation. If you have been charged and did not received Credits, please contact us to resolve the issue.");
            Assert.Equal("Oops!", alert.Title);
            Assert.Equal(0, App.Credits);
            // The refused purchase is left unconsumed and still owned.
            Assert.Equal("credits_550", Owned().Single().PurchaseRequest.ProductSKU);
        }

        [Fact]
        public void TheCheckLoopValidatesAndConsumesAnOwnedPurchase()
        {
            var page = OpenBuyPage();
            StorePays();
            Choose(page, "credits_1200");
            Answer("An error occured during purchase operation. If you have been charged and did not received Credits, please contact us to resolve the issue.");

            // Only requests marked Restored are accepted, so the credit can come only from the
            // app's later check of purchases it still owns, not from the first attempt.
            Backend.ReceiptCheck = request => request.Restored;

            // That check runs later on its own, so the wait is 25 seconds rather than the default
            // 10.
            Until(() => App.Credits == 1200 && !Owned().Any(), seconds: 25);
        }

        [Fact]
        public void WhenTheStoreFailsTheServersProductsShowWithDollarPrices()
        {
            Greeted();
            // When the store gives no inventory, the page falls back to the service's products,
            // with dollar prices and no per-unit description.
            InAppBillingHandler.Inventory = null;

            Tap(Current, "Buy credits");

            Until(() => Current is BuyCoinsPage && Products(Current).Count() == 3);
            Assert.Equal(new[] { "$0.99", "$4.99", "$9.99" }, Products(Current).Select(x => x.FormattedPrice));
            Assert.Null(Products(Current).First().Description);
        }

        [Fact]
        public void PayPalIsChosenWhenTheServiceSwitchesItOnAndEndsUnpaid()
        {
            // Switching PayPalActive on in the fresh catalogue sends the purchase to PayPal's
            // payment screen instead of the store.
            var page = OpenBuyPage(c => c.PayPalActive = true);

            Choose(page, "credits_100");

            // The recorder cancels the PayPal screen, and the app's message for that leaves out
            // the store's clause about credits not received.
            Answer("An error occured during purchase operation. If you have been charged, please contact us to resolve the issue.");
            Assert.Equal("Intent { cmp=SolraVo.Payments.PaymentActivity }", screens.Single().ToString());
            Assert.Equal(0, App.Credits);
        }

        [Fact]
        public void StartActivityForResultAsyncCompletesOnThePayPalRequestCode()
        {
            var activity = (MainActivity)Launch();
            var data = new Intent("result");
            Activity.ExternalScreen = intent => Tuple.Create(Result.Ok, data);

            Task<Intent> result = null;
            OnMain(() => result = activity.StartActivityForResultAsync(new Intent("screen"), 1984));

            // The task completes with the very intent that the screen returned, which is why it is
            // checked by reference.
            Assert.Same(data, result.Result);
        }
    }
}
