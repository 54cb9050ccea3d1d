namespace ValroNor.App.Models
{
    /// <summary>
    /// A payment that the store or PayPal completed, before the server has validated it.
    /// </summary>
    public class NativePurchaseResult
    {
        public string PaymentId { get; set; }
        public string Receipt { get; set; }
        public NativePurchaseRequest PurchaseRequest { get; set; }
    }
}
