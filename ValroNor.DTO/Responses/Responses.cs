/*
 * Shapes of the server's replies, each made only of settable properties. HelloResponse holds the
 * startup state: alerts, offers per provider, products, whether PayPal is on and its client id,
 * readiness and remaining credit. Replies to adding an account, using credits and loading a
 * profile carry an ErrorMessage next to their data.
 */
using System;
using System.Collections.Generic;
using ValroNor.DTO.Enums;

namespace ValroNor.DTO.Responses
{
    public class AlertResponse
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Link { get; set; }
        public LinkType LinkType { get; set; }
    }

    public class HelloResponse
    {
        public List<AlertResponse> Alerts { get; set; }
        public List<ProviderResponse> ProvidersProducts { get; set; }
        public string SupportEmail { get; set; }
        public string GAPK { get; set; }
        public List<ProductResponse> Products { get; set; }
        public bool PayPalActive { get; set; }
        /// <summary>
        /// The PayPal purchase is started with this value as its clientId.
        /// </summary>
        public string PayPalClientId { get; set; }
        public bool ReadyToOrder { get; set; }
        public float RemainingCredit { get; set; }
    }

    public class ProviderResponse
    {
        public string Provider { get; set; }
        public string Title { get; set; }
        public string BuyButtonTitle { get; set; }
        public string PromptText { get; set; }
        public bool MediaSelectionEnabled { get; set; }
        public int AccountCost { get; set; }
        public int MinQuantity { get; set; }
        public int MaxQuantity { get; set; }
        public float UnitCost { get; set; }
        public string ProductName { get; set; }
    }

    public class ProductResponse
    {
        public string SKU { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The PayPal service turns this into invariant text for a BigDecimal in US dollars, so
        /// 4.99 stays exactly 4.99; the price badge converter treats 0 and 0.00 as free.
        /// </summary>
        public decimal Price { get; set; }
        public string FormattedPrice { get; set; }
        public int Quantity { get; set; }
        public bool InAppActive { get; set; }
        public bool PayPalActive { get; set; }
        public int PayPalDiscountInPercent { get; set; }
    }

    public class MediaResponse
    {
        public string Id { get; set; }
        /// <summary>
        /// The post picker on the add-account screen shows each item by this Code.
        /// </summary>
        public string Code { get; set; }
    }

    public class InfoResponse
    {
        public int Id { get; set; }
        public string Provider { get; set; }
        public string DisplayName { get; set; }
        public string PictureUrl { get; set; }
        public string Info1Title { get; set; }
        public string UsernameOrId { get; set; }
        public string ErrorMessage { get; set; }
        public List<MediaResponse> Medias { get; set; }
    }

    /// <summary>
    /// One day of an account's statistics.
    /// </summary>
    public class StatResponse
    {
        /// <summary>
        /// Date and Stat1 form one point of an account's statistics; AccountDataResponse.Data holds
        /// the list.
        /// </summary>
        public DateTime Date { get; set; }
        public int Stat1 { get; set; }
    }

    public class AccountDataResponse
    {
        public List<StatResponse> Data { get; set; }
        public List<OrderStatusResponse> Orders { get; set; }
        public bool CanOrder { get; set; }
        public InfoResponse AccountInfo { get; set; }
    }

    public class OrderStatusResponse
    {
        public string ProductName { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// The status colour comes from this enum, not from StatusName, so a StatusName the app
        /// does not know still gets coloured.
        /// </summary>
        public OrderStatus Status { get; set; }
    }

    public class OrdersStatusListResponse
    {
        /// <summary>
        /// A null list here makes the orders screen show its connectivity alert instead of an empty
        /// list.
        /// </summary>
        public List<OrderStatusResponse> Orders { get; set; }
    }

    public class AppReadyResponse
    {
        public bool ReadyToOrder { get; set; }
    }

    public class AddAccountResponse
    {
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Plural here, while HelloResponse, UseCreditsResponse and PurchaseResponse each call the
        /// field RemainingCredit.
        /// </summary>
        public float RemainingCredits { get; set; }
        public InfoResponse AccountInfo { get; set; }
    }

    public class UseCreditsResponse
    {
        public string ErrorMessage { get; set; }
        public string SuccessMessage { get; set; }
        public float RemainingCredit { get; set; }
    }

    public class PurchaseResponse
    {
        public float RemainingCredit { get; set; }
        public string Message { get; set; }
    }
}
