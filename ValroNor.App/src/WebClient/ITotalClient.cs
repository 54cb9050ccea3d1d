/*
 * The server API as the app calls it: startup hello, profile lookup by provider, products,
 * purchase validation, order status, readiness, and the device's accounts with their data and
 * credit use. Most calls name the caller by OS, device id and package name; GetInfo takes only a
 * provider and a username or id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.DTO.Responses;

namespace ValroNor.App.WebClient
{
    public interface ITotalClient
    {
        Task<HelloResponse> Hello(OS os, string deviceId, string packageName);
        Task<InfoResponse> GetInfo(string provider, string usernameOrId);
        Task<IEnumerable<ProductResponse>> GetProducts(OS os, string packageName);
        /// <summary>
        /// The PurchaseRequest carries the PaymentId, Receipt and SKU of a NativePurchaseResult
        /// together with its payment method.
        /// </summary>
        Task<PurchaseResponse> ValidatePurchase(string deviceId, PurchaseRequest purchaseRequest);
        Task<OrdersStatusListResponse> GetOrdersStatus(string deviceId);
        Task<AppReadyResponse> IsAppReady(OS os, string deviceId, string packageName);
        Task<IEnumerable<InfoResponse>> GetAccounts(OS os, string deviceId, string packageName);
        Task<AddAccountResponse> AddAccount(OS os, string deviceId, string packageName, AddAccountRequest accountRequest);
        Task<AccountDataResponse> GetAccountData(OS os, int accountId, string deviceId, string packageName, DateTime startDate, DateTime endDate);
        Task<UseCreditsResponse> UseCredit(OS os, string deviceId, string packageName, UseCreditsRequest useCreditsRequest);
    }
}
