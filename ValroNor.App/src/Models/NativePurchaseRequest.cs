/*
 * Says what is being bought, from which device and by which payment method; the PayPal service
 * fills it with the device id, PayPal and the product's SKU.
 */
using ValroNor.DTO.Enums;

namespace ValroNor.App.Models
{
    public class NativePurchaseRequest
    {
        public string DeviceId { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        public string ProductSKU { get; set; }
    }
}
