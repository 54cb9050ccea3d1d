/*
 * Pays for a product through PayPal's payment screen: the product's price in US dollars with the
 * server's client id, started through MainActivity for its result. The confirmation in the result
 * becomes the purchase that the server validates; no confirmation (canceled, or no data) gives
 * null.
 */
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Java.Math;
using SolraVo.Payments;
using ValroNor.App.Droid.Services;
using ValroNor.App.Models;
using ValroNor.App.Services;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Responses;
using Xamarin.Forms;

[assembly: Dependency(typeof(PayPalPaymentService))]
namespace ValroNor.App.Droid.Services
{
    public class PayPalPaymentService : IPayPalService
    {
        public async Task<NativePurchaseResult> Purchase(ProductResponse product, string clientId)
        {
            var activity = (MainActivity)Forms.Context;

            var config = new PayPalConfiguration();
            config.ClientId(clientId);
            var payment = new PayPalPayment(new BigDecimal(product.Price.ToString(CultureInfo.InvariantCulture)), "USD",
                                            product.Name, PayPalPayment.PaymentIntentSale);

            var intent = new Intent(activity, typeof(PaymentActivity));
            intent.PutExtra(PayPalService.ExtraPaypalConfiguration, config);
            intent.PutExtra(PaymentActivity.ExtraPayment, payment);

            var result = await activity.StartActivityForResultAsync(intent, MainActivity.PaypalRequestCode);
            var confirmation = result?.GetParcelableExtra(PaymentActivity.ExtraResultConfirmation) as PaymentConfirmation;
            if (confirmation == null)
                return null;

            return new NativePurchaseResult
            {
                PaymentId = confirmation.ProofOfPayment.PaymentId,
                Receipt = confirmation.ToJSONObject().ToString(),
                PurchaseRequest = new NativePurchaseRequest
                {
                    DeviceId = DependencyService.Get<IDeviceInfoService>().DeviceId,
                    PaymentMethod = PaymentMethod.PayPal,
                    ProductSKU = product.SKU
                }
            };
        }
    }
}
