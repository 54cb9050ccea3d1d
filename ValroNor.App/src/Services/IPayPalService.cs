/*
 * Starts a PayPal payment for one server product with the server's client id; the Android
 * implementation returns null when nothing is confirmed.
 */
using System.Threading.Tasks;
using ValroNor.App.Models;
using ValroNor.DTO.Responses;

namespace ValroNor.App.Services
{
    public interface IPayPalService
    {
        Task<NativePurchaseResult> Purchase(ProductResponse product, string clientId);
    }
}
