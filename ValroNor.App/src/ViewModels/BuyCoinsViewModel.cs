/*
 * Drives the credit-purchase screen. When the page appears it fills Products once from the store
 * service, and if that fails it falls back to App.Products with dollar prices built locally.
 * Choosing a product, through SelectedProduct or the Purchase command, runs ProcessOrder.
 * ProcessOrder pays through the app store or PayPal according to PaymentMethod and passes the
 * resulting NativePurchaseResult to ValidatePurchase. ValidatePurchase sends it to the server,
 * stores the returned balance in App.Credits, consumes the store purchase and alerts the server's
 * message or SuccessMessage. IsBusy is shared across these steps and cleared on each exit path,
 * and timings and failures go to Insights only when App.UseXamarinInsights is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using ValroNor.App.Models;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.Utils;
using ValroNor.App.WebClient;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.DTO.Responses;
using Xamarin;
using Xamarin.Forms;

namespace ValroNor.App.ViewModels
{
    public class BuyCoinsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor through DependencyService and used by the purchase and
        /// validation steps.
        /// </summary>
        private readonly IIAPService iapService;
        private readonly ITotalClient client;
        private readonly IDeviceInfoService deviceInfo;
        private readonly IPayPalService payPalService;
        private readonly IMailService mailService;

        public BuyCoinsViewModel()
        {
            this.iapService = DependencyService.Get<IIAPService>();
            this.client = DependencyService.Get<ITotalClient>();
            this.deviceInfo = DependencyService.Get<IDeviceInfoService>();
            this.payPalService = DependencyService.Get<IPayPalService>();
            this.mailService = DependencyService.Get<IMailService>();
            this.Products = new ObservableCollection<ProductResponse>();
            // ProcessOrder reads this on every order, so changing PaymentMethod later switches the
            // provider for the next purchase.
            this.PaymentMethod = App.PayPalActive ? PaymentMethod.PayPal : PaymentMethod.AppStore;
            // Shown after validation unless the server response carries its own message.
            this.SuccessMessage = "Thank you for your purchase!";
            Title = "Buy Credits";
        }

        /// <summary>
        /// Has the server validate a completed payment and updates the credits
        /// </summary>
        /// <param name="nativePayment"></param>
        /// <returns></returns>
        private async Task ValidatePurchase(NativePurchaseResult nativePayment)
        {
            // Local copy, so a server message replaces the alert text for this purchase only and
            // SuccessMessage stays unchanged.
            var message = this.SuccessMessage;

            try
            {
                // DummyInsights stands in when Insights is off, so the using block always has
                // something to dispose; the timing covers the server call, consumption and
                // tracking but not the final alert.
                using (var trackTime = App.UseXamarinInsights
                  ? Insights.TrackTime("Validate Purchase", "PaymentMethod", this.PaymentMethod.ToString())
                  : new DummyInsights())
                {
                    this.IsBusy = true;

                    // A null result ends quietly after clearing IsBusy, with no alert shown.
                    if (nativePayment == null)
                    {
                        this.IsBusy = false;
                        return;
                    }

                    // SKU and payment method come from the original purchase request, while
                    // receipt and payment id come from the provider's result.
                    var request = new PurchaseRequest
                    {
                        ProductSKU = nativePayment.PurchaseRequest.ProductSKU,
                        Receipt = nativePayment.Receipt,
                        PaymentId = nativePayment.PaymentId,
                        PaymentMethod = nativePayment.PurchaseRequest.PaymentMethod
                    };
                    var response = await this.client.ValidatePurchase(this.deviceInfo.DeviceId, request);

                    // Throwing sends a missing response to the catch below, so the user sees the
                    // "contact us" alert instead of a success message.
                    if (response == null)
                        throw new Exception("ValidationResponse null!!!");

                    if (!string.IsNullOrEmpty(response.Message))
                    {
                        message = response.Message;
                    }
 
                    // The balance is taken as the server reports it and overwrites App.Credits. It
                    // is set before consumption, so a later consumption failure does not undo it.
                    App.Credits = response.RemainingCredit;

                    // Consumption errors are caught here so they never reach the outer catch; the
                    // credit update above stands and the success alert is still shown.
                    try
                    {
                        await this.iapService.ConsumePurchase(request.ProductSKU, request.Receipt);
                    }
                    catch (Exception ex)
                    {
                    }

                    if (App.UseXamarinInsights)
                    {
                        Insights.Track("Purchase", new Dictionary<string, string>
                        {
                            { "ViewModel", "ProviderViewModel" },
                            { "Method", "ValidatePurchase" },
                            { "PaymentMethod", this.PaymentMethod.ToString() },
                            { "ProductSKU", nativePayment.PurchaseRequest.ProductSKU },
                            { "Receipt", nativePayment.Receipt },
                            { "PaymentId", nativePayment.PaymentId }
                        });
                    }

                    // Cleared before the alert, so the busy indicator is gone while the message is
                    // displayed.
                    IsBusy = false;
                }

                // Double quotes are trimmed from both ends, e.g. a message of "Done" wrapped in
                // quotes shows as Done.
                await Alert(message.Trim('"'));
            }
            catch (Exception ex)
            {
                // Any failure from the request onward, including a null response, ends here, and
                // the alert warns that the user may have been charged.
                this.IsBusy = false;
                if (App.UseXamarinInsights)
                {
                    Insights.Report(ex, new Dictionary<string, string>
                    {
                        { "ViewModel", "ProviderViewModel" },
                        { "Method", "ValidatePurchase" },
                        { "PaymentMethod", this.PaymentMethod.ToString() },
                        { "ProductSKU", nativePayment.PurchaseRequest.ProductSKU },
                        { "Receipt", nativePayment.Receipt },
                        { "PaymentId", nativePayment.PaymentId }
                    });
                }

                Alert("An error occured during purchase operation. If you have been charged and did not received Credits, please contact us to resolve the issue.", "Oops!");
            }
        }

        /// <summary>
        /// Loads the products with their prices, once
        /// </summary>
        /// <returns></returns>
        public async Task LoadProductsPrices()
        {
            // Returns at once when Products already has items, so repeated page appearances don't
            // add duplicates.
            if (Products.Any())
                return;

            IsBusy = true;

            try
            {
                // Asks the store service for the SKUs listed in App.Products; its results, not
                // App.Products, fill the list.
                var products = await iapService.GetProducts(App.Products);

                foreach (var product in products)
                    Products.Add(product);
            }
            catch (Exception ex)
            {
                if (App.UseXamarinInsights)
                {
                    Xamarin.Insights.Report(ex, "LoadProductsPrices", "BuyCoinsViewModel");
                }

                // Fallback sets FormattedPrice on the App.Products items themselves, e.g. Price
                // 4.99 gives "$4.99", and shows them.
                foreach (var x in App.Products)
                {
                    x.FormattedPrice = $"${x.Price}";
                    Products.Add(x);
                }
            }

            // Reached after both the store path and the fallback.
            IsBusy = false;
        }

        /// <summary>
        /// Works as a trigger for list selection: a non-null value starts a purchase, then the
        /// field is reset to null, so the getter always returns null and the same item can be
        /// tapped again.
        /// </summary>
        public ProductResponse SelectedProduct
        {
            get
            {
                return _selectedProduct;
            }

            set
            {
                if (value != null)
                {
                    Purchase.Execute(value);
                }

                _selectedProduct = null;
                PropertyHasChanged("SelectedProduct");
            }
        }

        private ProductResponse _selectedProduct;

        /// <summary>
        /// Bound list, filled only by LoadProductsPrices.
        /// </summary>
        public ObservableCollection<ProductResponse> Products { get; set; }

        public override Type PageType
        {
            get
            {
                return typeof(BuyCoinsPage);
            }
        }

        public string SuccessMessage { get; set; }

        private PaymentMethod _paymentMethod;
        public PaymentMethod PaymentMethod
        {
            get
            {
                return _paymentMethod;
            }
            set
            {
                _paymentMethod = value;
                PropertyHasChanged("PaymentMethod");
            }
        }

        /// <summary>
        /// Begins the Payment Process
        /// </summary>
        public ICommand Purchase
        {
            get
            {
                // A new Command is built on every get; arguments that are not a ProductResponse
                // are ignored.
                return new Command(async (args) =>
                {
                    var product = args as ProductResponse;
                    if (product == null)
                        return;

                    await ProcessOrder(product);
                });
            }
        }

        /// <summary>
        /// Triggers the process to buy a product
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public virtual async Task ProcessOrder(ProductResponse product)
        {
            IsBusy = true;

            try
            {
                if (product == null)
                    throw new ArgumentNullException("product");

                NativePurchaseResult nativePayment = null;

                // The timing spans only the provider payment step, because validation runs after
                // this block is disposed.
                using (var trackTime = App.UseXamarinInsights
                  ? Insights.TrackTime("Process Order", "Product", product.SKU)
                  : new DummyInsights())
                {
                    // A PaymentMethod other than AppStore or PayPal leaves nativePayment null and
                    // falls into the failure branch below.
                    if (PaymentMethod == PaymentMethod.AppStore)
                    {
                        nativePayment = await iapService.Purchase(new NativePurchaseRequest
                        {
                            DeviceId = deviceInfo.DeviceId,
                            PaymentMethod = PaymentMethod,
                            ProductSKU = product.SKU
                        });
                    }
                    else if (PaymentMethod == PaymentMethod.PayPal)
                    {
                        nativePayment = await payPalService.Purchase(product, App.PayPalClientId);
                    }

                    // A null result from either provider counts as a failed payment: it is
                    // reported, alerted and returned without server validation.
                    if (nativePayment == null)
                    {
                        IsBusy = false;

                        if (App.UseXamarinInsights)
                        {
                            var exception = new Exception("Receipt null!!");
                            Insights.Report(exception, new Dictionary<string, string>
                            {
                                { "ViewModel", "ProviderViewModel" },
                                { "Method", "ProcessOrder" },
                                { "PaymentMethod", this.PaymentMethod.ToString() },
                                { "ProductSKU", product != null ? product.SKU : "(null)" }
                            });
                        }

                        Alert("An error occured during purchase operation. If you have been charged, please contact us to resolve the issue.", "Oops!");
                        IsBusy = false;
                        return;
                    }

                    IsBusy = false;
                }

                // ValidatePurchase handles its own errors and alerts, so this catch only sees
                // failures from the payment step.
                await ValidatePurchase(nativePayment);
            }
            catch (TaskCanceledException ex)
            {
                // Cancellations are reported but show no alert; IsBusy is cleared by the final
                // line of the method.
                if (App.UseXamarinInsights)
                {
                    Insights.Report(ex, new Dictionary<string, string>
                    {
                        { "ViewModel", "ProviderViewModel" },
                        { "PaymentMethod", this.PaymentMethod.ToString() },
                        { "Method", "ProcessOrder" },
                        { "ProductSKU", product != null ? product.SKU : "(null)" }
                    });
                }
            }
            catch (Exception ex)
            {
                // Catches every other failure, including the ArgumentNullException thrown for a
                // null product.
                IsBusy = false;
                if (App.UseXamarinInsights)
                {
                    Insights.Report(ex, new Dictionary<string, string>
                    {
                        { "ViewModel", "ProviderViewModel" },
                        { "PaymentMethod", this.PaymentMethod.ToString() },
                        { "Method", "ProcessOrder" },
                        { "ProductSKU", product != null ? product.SKU : "(null)" }
                    });
                }

                Alert("An error occured during purchase operation. If you have been charged, please contact us to resolve the issue.", "Oops!");
            }

            // Final reset, the only one reached on the cancellation path.
            IsBusy = false;
        }

        /// <summary>
        /// Runs each time the page appears, but LoadProductsPrices returns early once the list has
        /// been filled.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();
            await LoadProductsPrices();
        }
    }
}
