/*
 * Stand-in for the Xamarin.InAppBilling component, Google Play's in-app billing service, which
 * can't be had here: the members the Android head calls, answering unpaid. Connecting always
 * succeeds. BuyProduct opens the store's purchase screen through the activity; the device answers
 * it (canceled unless a test answers otherwise) and HandleActivityResult turns that answer into
 * the handler's events. A paid answer makes the purchase owned until it is consumed. The store's
 * catalogue is Inventory: empty by default, and a store that can't be reached when null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Newtonsoft.Json;

namespace Xamarin.InAppBilling
{
    public static class ItemType
    {
        public const string InAppPurchase = "inapp";
    }

    public enum InAppBillingErrorType
    {
        BillingNotSupported
    }

    public class Product
    {
        public string ProductId { get; set; }
        public string Price { get; set; }
        public string Title { get; set; }
    }

    public class Purchase
    {
        public string OrderId { get; set; }
        public string ProductId { get; set; }
        public string DeveloperPayload { get; set; }
        public string PurchaseToken { get; set; }
    }

    public class InAppBillingServiceConnection : IDisposable
    {
        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            BillingHandler = new InAppBillingHandler(activity);
        }

        public event Action OnConnected;
        public event Action<InAppBillingErrorType, string> OnInAppBillingError;

        public bool Connected { get; private set; }
        public InAppBillingHandler BillingHandler { get; private set; }

        public void Connect()
        {
            Connected = true;
            OnConnected?.Invoke();
        }

        public void Disconnect()
        {
            Connected = false;
        }

        public void Dispose()
        {
        }
    }

    public class InAppBillingHandler
    {
        public const int PurchaseRequestCode = 1001;
        public const string PurchaseScreen = "com.android.vending.billing.PURCHASE";

        /// <summary>
        /// What the store sells; null when the store can't be reached.
        /// </summary>
        public static IList<Product> Inventory = new List<Product>();

        static readonly List<Purchase> owned = new List<Purchase>();
        readonly Activity activity;

        internal InAppBillingHandler(Activity activity)
        {
            this.activity = activity;
        }

        public event Action<int, Purchase, string, string> OnProductPurchased;
        public event Action<int, string> OnProductPurchasedError;
        public event Action<string> InAppBillingProcesingError;
        public event Action OnUserCanceled;

        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            if (Inventory == null)
                throw new InvalidOperationException("Google Play can't be reached");
            IList<Product> items = Inventory.Where(x => skuList.Contains(x.ProductId)).ToList();
            return Task.FromResult(items);
        }

        public void BuyProduct(string sku, string itemType, string payload)
        {
            activity.StartActivityForResult(new Intent(PurchaseScreen).PutExtra("ITEM_ID", sku).PutExtra("DEVELOPER_PAYLOAD", payload), PurchaseRequestCode);
        }

        /// <summary>
        /// Turns the purchase screen's answer into an event: canceled, purchased (its data then
        /// owned) or an error when a paid answer carries no purchase.
        /// </summary>
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != PurchaseRequestCode)
                return;

            if (resultCode != Result.Ok)
            {
                OnUserCanceled?.Invoke();
                return;
            }

            var purchaseData = data == null ? null : data.GetStringExtra("INAPP_PURCHASE_DATA");
            var purchase = purchaseData == null ? null : JsonConvert.DeserializeObject<Purchase>(purchaseData);
            if (purchase == null || purchase.PurchaseToken == null)
            {
                OnProductPurchasedError?.Invoke(6, data == null ? null : data.GetStringExtra("ITEM_ID"));
                return;
            }

            lock (owned)
                owned.Add(purchase);
            OnProductPurchased?.Invoke(0, purchase, purchaseData, data.GetStringExtra("INAPP_DATA_SIGNATURE"));
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            lock (owned)
                return owned.ToList();
        }

        public bool ConsumePurchase(string token)
        {
            lock (owned)
                return owned.RemoveAll(x => x.PurchaseToken == token) > 0;
        }
    }

    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
