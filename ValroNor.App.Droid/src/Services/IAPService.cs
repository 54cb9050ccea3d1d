/*
 * Bridges the app's purchase interface to Google Play in-app billing through one static billing
 * connection shared by every instance. The constructor creates that connection once. When the
 * connection reports connected, it sets isConnected and hooks the billing handler's events. Each
 * public method first calls Connect and then polls isConnected every 250 ms until it flips.
 * Purchase parks a TaskCompletionSource in PurchaseTask, and the event handlers later complete it
 * with the receipt, an error or a cancellation, so only one purchase can be pending at a time.
 * GetProducts merges store prices into the server's list, and GetPurchases and ConsumePurchase
 * list and consume owned items.
 */
using Android.App;
using ValroNor.App;
using ValroNor.App.Models;
using ValroNor.App.Services;
using ValroNor.DTO.Responses;
using Xamarin.Forms;
using Xamarin.InAppBilling;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System;
using Newtonsoft.Json;
using System.Diagnostics;

[assembly: Xamarin.Forms.Dependency(typeof(ValroNor.App.Droid.Services.IAPService))]
namespace ValroNor.App.Droid.Services
{
    public class IAPService : IIAPService
    {
        /// <summary>
        /// Static, so the connection and the handlers hooked by the first constructor outlive any
        /// single instance; later instances reuse it without hooking anything.
        /// </summary>
        internal static InAppBillingServiceConnection _serviceConnection;
        /// <summary>
        /// Set only by the OnConnected handler; the waiting loops in each public method poll it.
        /// </summary>
        bool isConnected = false;
        bool handlersAttached = false;
        IDeviceInfoService deviceInfo;

        /// <summary>
        /// Replaced by each Purchase call; the billing event handlers complete whichever source is
        /// stored here at the moment they fire.
        /// </summary>
        TaskCompletionSource<NativePurchaseResult> PurchaseTask;


        // Google Play public key
        string playStorePublicKey = App.GoogleAppPublicKey;


        public IAPService()
        {
            playStorePublicKey = playStorePublicKey ?? "YOUR_GOOGLE_PLAY_LICENSE_KEY";

            deviceInfo = DependencyService.Get<IDeviceInfoService>();

            // Only the first instance creates the connection, so the handlers below close over
            // that first instance and its PurchaseTask.
            if (IAPService._serviceConnection == null)
            {
                IAPService._serviceConnection = new InAppBillingServiceConnection(Xamarin.Forms.Forms.Context as Activity, playStorePublicKey);

                // Runs when the store service binds; setting isConnected here is what releases any
                // method polling for the connection.
                IAPService._serviceConnection.OnConnected += () =>
                {
                    //Try attaching event handlers in OnConnected() instead of the constructor
                    this.isConnected = true;

                    _serviceConnection.BillingHandler.OnProductPurchased += BillingHandler_OnProductPurchased;

                    _serviceConnection.BillingHandler.InAppBillingProcesingError += (message) =>
                    {
                        // The null checks cover events that fire before any purchase has been
                        // started.
                        if (PurchaseTask != null)
                            PurchaseTask.SetException(new Exception(message));
                    };
                    _serviceConnection.BillingHandler.OnProductPurchasedError += (responseCode, sku) =>
                    {
                        if (PurchaseTask != null)
                            PurchaseTask.SetException(new Exception("OnProductPurchasedError for " + sku + " - responseCode " + responseCode));
                    };
                    // A cancel makes the await in Purchase throw TaskCanceledException rather than
                    // return null.
                    _serviceConnection.BillingHandler.OnUserCanceled += () =>
                    {
                        if (PurchaseTask != null)
                            PurchaseTask.SetCanceled();
                    };
                };

                // Connection-level billing errors also fail a pending purchase, not just the
                // billing handler's own errors.
                _serviceConnection.OnInAppBillingError += (error, message) =>
                {
                    if (PurchaseTask != null)
                        PurchaseTask.SetException(new Exception(message));
                };
            }
        }



        void Connect()
        {
            _serviceConnection.Connect();
        }

        public async Task<NativePurchaseResult> Purchase(NativePurchaseRequest purchaseRequest)
        {
            NativePurchaseResult nativePurchase = null;
            // Runs on a thread-pool thread so the blocking Wait calls in the polling loop don't
            // block the caller's thread.
            await Task.Run(async () =>
            {
                //make sure connection is open!               
                if (!isConnected)
                {
                    Connect();

                    // Polls every 250 ms, with no limit, until OnConnected sets isConnected.
                    do
                    {
                        Task.Delay(250).Wait();
                    } while (isConnected == false);
                }

                // A fresh source must exist before BuyProduct, since the store result arrives only
                // through the event handlers that complete it.
                PurchaseTask = new TaskCompletionSource<NativePurchaseResult>();

                IAPService._serviceConnection.BillingHandler.BuyProduct(purchaseRequest.ProductSKU, "inapp", JsonConvert.SerializeObject(nativePurchase));

                // Completes through BillingHandler_OnProductPurchased with a result, or through
                // the error and cancel handlers with an exception or cancellation, which then
                // propagate out of Purchase.
                nativePurchase = await PurchaseTask.Task;

            });

            return nativePurchase;
        }

        /// <summary>
        /// Called when user is purchasing the product, gives us back the google play receipt, which we will then pass to the server and validate
        /// </summary>
        /// <param name="response"></param>
        /// <param name="purchase"></param>
        /// <param name="purchaseData"></param>
        /// <param name="purchaseSignature"></param>
        void BillingHandler_OnProductPurchased(int response, Xamarin.InAppBilling.Purchase purchase, string purchaseData, string purchaseSignature)
        {
            // The purchase token becomes Receipt and the order id becomes PaymentId; DeviceId
            // comes from this device, not from the store.
            Xamarin.Insights.Track("Native Purchase", "Purchase Data", purchaseData);

            //NOTE: purchaseSignature is not being saved

            PurchaseTask.SetResult(new NativePurchaseResult()
            {
                Receipt = purchase.PurchaseToken, //this is what we verify with google
                PaymentId = purchase.OrderId,
                PurchaseRequest = new NativePurchaseRequest()
                {
                    DeviceId = deviceInfo.DeviceId,
                    ProductSKU = purchase.ProductId,
                    PaymentMethod = DTO.Enums.PaymentMethod.GoogleInAppBilling
                }
            });
        }

        /// <summary>
        /// Returns a new list built from every server product, including those not active for
        /// in-app. Store prices and titles are laid over it wherever the store knows the SKU, and
        /// the list is sorted by Price.
        /// </summary>
        public async Task<IEnumerable<ProductResponse>> GetProducts(IEnumerable<ProductResponse> serverProducts)
        {
            //make sure connection is open!               
            if (!isConnected)
            {
                await Task.Run(async () =>
                {
                    Connect();
                    //wait up to 30 seconds
                    int count = 0;
                    do
                    {
                        await Task.Delay(250);
                        count++;

                        // 120 polls of 250 ms give the 30-second limit; the exception then escapes
                        // from GetProducts.
                        if (count == 120)
                            throw new Exception();

                    } while (this.isConnected == false);
                });
            }

            var productIdList = serverProducts.Where(x => x.InAppActive).Select(x => x.SKU).ToList();
            IEnumerable<Product> items = null;
            // The store is queried only when at least one product is in-app active; otherwise
            // items stays empty and every price comes from the server.
            if (productIdList.Any())
            {
                items = await IAPService._serviceConnection.BillingHandler.QueryInventoryAsync(productIdList, ItemType.InAppPurchase);
            }

            //Build products list
            if (items == null)
                items = new List<Product>();

            var products = new List<ProductResponse>();
            foreach (var serverProd in serverProducts)
            {
                var product = new ProductResponse()
                {
                    Description = serverProd.Description,
                    FormattedPrice = serverProd.FormattedPrice, //Initial formatted price, replaced below if exist in play store
                    Name = serverProd.Name,
                    PayPalDiscountInPercent = serverProd.PayPalDiscountInPercent,
                    Price = serverProd.Price,
                    Quantity = serverProd.Quantity,
                    SKU = serverProd.SKU,
                    InAppActive = serverProd.InAppActive,
                    PayPalActive = serverProd.PayPalActive
                };

                // Matching uses exact equality of the store ProductId and the server SKU.
                var item = items.FirstOrDefault(x => x.ProductId == serverProd.SKU);
                if (item != null)
                {
                    // The store's Price is already a formatted string in the store's currency, so
                    // it replaces the server text outright.
                    product.FormattedPrice = item.Price;
                    if (string.IsNullOrEmpty(product.Name))
                        product.Name = item.Title;
                }
                if (string.IsNullOrEmpty(product.Description))
                {
                    // Quantity must be non-zero here, since decimal division by zero throws. For
                    // example, Price 9.99 and Quantity 100 give 0.0999, shown as "$0.0999 per
                    // unit".
                    decimal percentUnitPrice = product.Price / product.Quantity;
                    product.Description = string.Format("${0:0.0000} per unit", percentUnitPrice);
                }

                //make sure we have always the price containing a currency, otherwise and empty price it will show oddly
                if (string.IsNullOrEmpty(product.FormattedPrice))
                    product.FormattedPrice = string.Format("${0:N2}", serverProd.Price);

                products.Add(product);
            }

            //order by price in ascending order
            var result = products.OrderBy(x => x.Price);

            // The sort is deferred: OrderBy runs over the finished products list each time the
            // caller enumerates the result.
            return result;
        }

        /// <summary>
        /// Get all purchases that havent been consumed
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<NativePurchaseResult>> GetPurchases()
        {
            // Filled inside the Task.Run body and returned after it finishes, so the caller gets
            // an empty list when the store returns null.
            var purchasesResults = new List<NativePurchaseResult>();


            await Task.Run(async () =>
            {
                //make sure connection is open!               
                if (!isConnected)
                {
                    Connect();
                    do
                    {
                        Task.Delay(250).Wait();
                    } while (this.isConnected == false);
                }

                // Asks the store only for in-app items, not subscriptions.
                IList<Purchase> purchases = IAPService._serviceConnection.BillingHandler.GetPurchases(ItemType.InAppPurchase);

                if (purchases != null)
                {
                    foreach (var p in purchases)
                    {
                        purchasesResults.Add(new NativePurchaseResult()
                        {
                            PaymentId = p.OrderId,
                            Receipt = p.PurchaseToken,
                            PurchaseRequest = new NativePurchaseRequest()
                            {
                                DeviceId = deviceInfo.DeviceId,
                                ProductSKU = p.ProductId,
                                PaymentMethod = DTO.Enums.PaymentMethod.GoogleInAppBilling
                            }
                        });
                    }
                }
            });
            return purchasesResults;
        }

        /// <summary>
        /// Mark a purchase as consumed by the user, meaning they can purachase more credits
        /// </summary>
        /// <param name="productSKU"></param>
        /// <param name="receipt"></param>
        /// <returns></returns>
        public async Task ConsumePurchase(string productSKU, string receipt)
        {
            //make sure connection is open!               
            await Task.Run(async () =>
            {
                if (!isConnected)
                {
                    Connect();
                    do
                    {
                        Task.Delay(250).Wait();
                    } while (this.isConnected == false);
                }

                // The store identifies the purchase to consume by its token alone, so receipt must
                // be the PurchaseToken that Purchase or GetPurchases returned as Receipt.
                IAPService._serviceConnection.BillingHandler.ConsumePurchase(receipt);
            });
        }
    }
}
