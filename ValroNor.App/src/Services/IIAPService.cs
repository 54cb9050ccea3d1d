/*
 * Store billing as the app uses it: matching server products with the store, buying one, listing
 * past purchases and consuming a purchase by SKU and receipt.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValroNor.App.Models;
using ValroNor.DTO.Responses;

namespace ValroNor.App.Services
{
    public interface IIAPService
    {
        Task<IEnumerable<ProductResponse>> GetProducts(IEnumerable<ProductResponse> serverProducts);
        /// <summary>
        /// Gives the same NativePurchaseResult shape as the PayPal service, so store and PayPal
        /// purchases can go through the same server validation.
        /// </summary>
        Task<NativePurchaseResult> Purchase(NativePurchaseRequest purchaseRequest);
        Task<IEnumerable<NativePurchaseResult>> GetPurchases();
        Task ConsumePurchase(string productSKU, string receipt);
    }
}
