/*
 * Bodies the app sends to the server: a payment to validate, a booster account to add by provider
 * and username or id, and a number of credits to spend on one account.
 */
using ValroNor.DTO.Enums;

namespace ValroNor.DTO.Requests
{
    public class PurchaseRequest
    {
        public string PaymentId { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        public string ProductSKU { get; set; }
        public string Receipt { get; set; }
        public bool Restored { get; set; }
    }

    public class AddAccountRequest
    {
        public string Provider { get; set; }
        public string UsernameOrId { get; set; }
    }

    public class UseCreditsRequest
    {
        public int AccountId { get; set; }
        public int Quantity { get; set; }
    }
}
