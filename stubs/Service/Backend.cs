/*
 * Stand-in for the backend web service behind TotalClient, which can't be reached from here: every
 * endpoint the client calls, doing the service's own bookkeeping for real and kept per device in
 * memory: credits (a new device has none), added accounts with their ids, orders and validated
 * purchases, with its checks of costs, quantities and balances answered in the response's error
 * message. What it can't reach is plain: the social networks' profiles, posts and daily figures and
 * the catalogue come from service-data.json; the receipt check of Google's and PayPal's payments
 * refuses every purchase unless code among the tests sets ReceiptCheck.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.DTO.Responses;

namespace ValroNor.Service
{
    public class Catalogue
    {
        public List<AlertResponse> Alerts { get; set; }
        public List<ProviderResponse> Providers { get; set; }
        public List<ProductResponse> Products { get; set; }
        public string SupportEmail { get; set; }
        public bool PayPalActive { get; set; }
        public string PayPalClientId { get; set; }
        public bool ReadyToOrder { get; set; }
        /// <summary>
        /// Each provider's profiles on its network.
        /// </summary>
        public Dictionary<string, List<Profile>> Networks { get; set; }
    }

    public class Profile
    {
        public string Username { get; set; }
        public string DisplayName { get; set; }
        public string PictureUrl { get; set; }
        public string Info1Title { get; set; }
        public List<MediaResponse> Medias { get; set; }
        /// <summary>
        /// The daily figure of the last days, the last one today's.
        /// </summary>
        public List<int> Daily { get; set; }
    }

    public class Backend
    {
        /// <summary>
        /// Google's and PayPal's check of a payment's receipt, which can't be reached: refused.
        /// </summary>
        public static Func<PurchaseRequest, bool> ReceiptCheck = request => false;

        class Account
        {
            public InfoResponse Info;
            public Profile Profile;
            public ProviderResponse Provider;
        }

        class Device
        {
            public float Credits;
            public readonly List<Account> Accounts = new List<Account>();
            public readonly List<KeyValuePair<int, OrderStatusResponse>> Orders = new List<KeyValuePair<int, OrderStatusResponse>>();
        }

        readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        readonly HashSet<string> validatedPayments = new HashSet<string>();
        int lastAccountId;

        public Backend(Catalogue catalogue)
        {
            Catalogue = catalogue;
        }

        public Catalogue Catalogue { get; private set; }

        public static Catalogue LoadCatalogue(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            options.Converters.Add(new JsonStringEnumConverter());
            return JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(path), options);
        }

        public static void Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
            var backend = new Backend(LoadCatalogue(Path.Combine(AppContext.BaseDirectory, "service-data.json")));
            var app = backend.Build(url);
            app.Run();
        }

        /// <summary>
        /// The service's web application on the given address; port 0 takes a free one.
        /// </summary>
        public WebApplication Build(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls(url);
            var app = builder.Build();

            app.MapGet("/hello/{os}/{deviceId}", (string deviceId) => Locked(() => new HelloResponse
            {
                Alerts = Catalogue.Alerts,
                ProvidersProducts = Catalogue.Providers,
                SupportEmail = Catalogue.SupportEmail,
                Products = Catalogue.Products,
                PayPalActive = Catalogue.PayPalActive,
                PayPalClientId = Catalogue.PayPalClientId,
                ReadyToOrder = Catalogue.ReadyToOrder,
                RemainingCredit = DeviceOf(deviceId).Credits
            }));
            app.MapGet("/appready/{os}/{deviceId}", () => new AppReadyResponse { ReadyToOrder = Catalogue.ReadyToOrder });
            app.MapGet("/info/{provider}", (string provider, string usernameOrId) => GetInfo(provider, usernameOrId));
            app.MapGet("/purchases/products", () => Catalogue.Products);
            app.MapPost("/purchases/{deviceId}/orders/new", (string deviceId, PurchaseRequest request) => Locked(() => ValidatePurchase(DeviceOf(deviceId), request)));
            app.MapGet("/purchases/{deviceId}/orders", (string deviceId) => Locked(() => new OrdersStatusListResponse
            {
                Orders = DeviceOf(deviceId).Orders.Select(x => x.Value).ToList()
            }));
            app.MapGet("/accounts/{deviceId}/list", (string deviceId) => Locked(() => DeviceOf(deviceId).Accounts.Select(x => x.Info).ToList()));
            app.MapPost("/accounts/{deviceId}/add", (string deviceId, AddAccountRequest request) => Locked(() => AddAccount(DeviceOf(deviceId), request)));
            app.MapGet("/accounts/{deviceId}/{accountId:int}/data", (string deviceId, int accountId, long startDateUnix, long endDateUnix) =>
                Locked(() => GetAccountData(DeviceOf(deviceId), accountId, startDateUnix, endDateUnix)));
            app.MapPost("/purchases/{deviceId}/credits/use", (string deviceId, UseCreditsRequest request) => Locked(() => UseCredits(DeviceOf(deviceId), request)));
            return app;
        }

        T Locked<T>(Func<T> work)
        {
            lock (devices)
                return work();
        }

        Device DeviceOf(string deviceId)
        {
            Device device;
            if (!devices.TryGetValue(deviceId, out device))
                devices[deviceId] = device = new Device();
            return device;
        }

        ProviderResponse ProviderOf(string provider)
        {
            return Catalogue.Providers.FirstOrDefault(x => x.Provider == provider);
        }

        /// <summary>
        /// A profile by its username, also when given as "@name" or as a link to it.
        /// </summary>
        Profile FindProfile(string provider, string usernameOrId)
        {
            if (string.IsNullOrWhiteSpace(usernameOrId))
                return null;
            var username = usernameOrId.Trim().TrimEnd('/');
            username = username.Substring(username.LastIndexOf('/') + 1).TrimStart('@');
            return ProfilesOf(provider).FirstOrDefault(x => string.Equals(x.Username, username, StringComparison.OrdinalIgnoreCase));
        }

        IEnumerable<Profile> ProfilesOf(string provider)
        {
            List<Profile> profiles;
            return Catalogue.Networks.TryGetValue(provider, out profiles) ? profiles : Enumerable.Empty<Profile>();
        }

        static string NotFound(string usernameOrId, ProviderResponse provider)
        {
            return string.Format("\"{0}\" was not found on {1}", usernameOrId, provider.Title);
        }

        InfoResponse GetInfo(string provider, string usernameOrId)
        {
            var providerInfo = ProviderOf(provider);
            if (providerInfo == null)
                return new InfoResponse { ErrorMessage = "Unknown booster type " + provider };
            var profile = FindProfile(provider, usernameOrId);
            if (profile == null)
                return new InfoResponse { ErrorMessage = NotFound(usernameOrId, providerInfo) };
            return new InfoResponse
            {
                Provider = provider,
                DisplayName = profile.DisplayName,
                PictureUrl = profile.PictureUrl,
                Info1Title = profile.Info1Title,
                UsernameOrId = profile.Username,
                Medias = profile.Medias
            };
        }

        AddAccountResponse AddAccount(Device device, AddAccountRequest request)
        {
            var provider = ProviderOf(request.Provider);
            if (provider == null)
                return new AddAccountResponse { ErrorMessage = "Unknown booster type " + request.Provider, RemainingCredits = device.Credits };

            // A provider that boosts posts is sent the post's code or id, any other a username.
            Profile profile;
            if (provider.MediaSelectionEnabled)
            {
                profile = ProfilesOf(provider.Provider).FirstOrDefault(p => p.Medias != null
                    && p.Medias.Any(m => m.Code == request.UsernameOrId || m.Id == request.UsernameOrId));
            }
            else
            {
                profile = FindProfile(provider.Provider, request.UsernameOrId);
            }

            if (profile == null)
                return new AddAccountResponse { ErrorMessage = NotFound(request.UsernameOrId, provider), RemainingCredits = device.Credits };
            var usernameOrId = provider.MediaSelectionEnabled ? request.UsernameOrId : profile.Username;
            if (device.Accounts.Any(x => x.Provider == provider && x.Info.UsernameOrId == usernameOrId))
                return new AddAccountResponse { ErrorMessage = "This booster is already added", RemainingCredits = device.Credits };
            if (device.Credits < provider.AccountCost)
                return new AddAccountResponse { ErrorMessage = string.Format("You need {0} credits to add this booster", provider.AccountCost), RemainingCredits = device.Credits };

            device.Credits -= provider.AccountCost;
            var account = new Account
            {
                Profile = profile,
                Provider = provider,
                Info = new InfoResponse
                {
                    Id = ++lastAccountId,
                    Provider = provider.Provider,
                    DisplayName = profile.DisplayName,
                    PictureUrl = profile.PictureUrl,
                    Info1Title = profile.Info1Title,
                    UsernameOrId = usernameOrId
                }
            };
            device.Accounts.Add(account);
            return new AddAccountResponse { RemainingCredits = device.Credits, AccountInfo = account.Info };
        }

        IResult GetAccountData(Device device, int accountId, long startDateUnix, long endDateUnix)
        {
            var account = device.Accounts.FirstOrDefault(x => x.Info.Id == accountId);
            if (account == null)
                return Results.NotFound("No such account on this device");

            var start = DateTimeOffset.FromUnixTimeSeconds(startDateUnix).UtcDateTime.Date;
            var end = DateTimeOffset.FromUnixTimeSeconds(endDateUnix).UtcDateTime.Date;
            var daily = account.Profile.Daily ?? new List<int>();
            var today = DateTime.UtcNow.Date;
            var orders = device.Orders.Where(x => x.Key == accountId).Select(x => x.Value).ToList();

            return Results.Json(new AccountDataResponse
            {
                Data = daily.Select((stat, i) => new StatResponse { Date = today.AddDays(i - daily.Count + 1), Stat1 = stat })
                            .Where(x => x.Date >= start && x.Date <= end).ToList(),
                Orders = orders,
                CanOrder = Catalogue.ReadyToOrder && !orders.Any(x => x.Status == OrderStatus.Pending),
                AccountInfo = account.Info
            });
        }

        UseCreditsResponse UseCredits(Device device, UseCreditsRequest request)
        {
            var account = device.Accounts.FirstOrDefault(x => x.Info.Id == request.AccountId);
            if (account == null)
                return new UseCreditsResponse { ErrorMessage = "No such booster on this device", RemainingCredit = device.Credits };
            var provider = account.Provider;
            if (request.Quantity < provider.MinQuantity || request.Quantity > provider.MaxQuantity)
                return new UseCreditsResponse
                {
                    ErrorMessage = string.Format("The quantity must be between {0} and {1}", provider.MinQuantity, provider.MaxQuantity),
                    RemainingCredit = device.Credits
                };
            var cost = request.Quantity * provider.UnitCost;
            if (cost > device.Credits)
                return new UseCreditsResponse
                {
                    ErrorMessage = string.Format("This order costs {0} credits and you have {1}", cost, device.Credits),
                    RemainingCredit = device.Credits
                };

            device.Credits -= cost;
            var productName = request.Quantity + " " + provider.ProductName;
            device.Orders.Add(new KeyValuePair<int, OrderStatusResponse>(account.Info.Id, new OrderStatusResponse
            {
                ProductName = productName,
                StatusName = "Pending",
                Status = OrderStatus.Pending
            }));
            return new UseCreditsResponse { SuccessMessage = "Your order of " + productName + " is on its way!", RemainingCredit = device.Credits };
        }

        /// <summary>
        /// Credits a paid purchase once: a payment already credited is answered with the balance
        /// as it is; one the receipt check refuses is answered 402 with the reason.
        /// </summary>
        IResult ValidatePurchase(Device device, PurchaseRequest request)
        {
            var product = Catalogue.Products.FirstOrDefault(x => x.SKU == request.ProductSKU);
            if (product == null)
                return Results.BadRequest(new PurchaseResponse { RemainingCredit = device.Credits, Message = "Unknown product " + request.ProductSKU });

            var payment = request.PaymentMethod + ":" + (request.PaymentId ?? request.Receipt);
            if (validatedPayments.Contains(payment))
                return Results.Json(new PurchaseResponse { RemainingCredit = device.Credits, Message = "This purchase was already credited" });
            if (!ReceiptCheck(request))
                return Results.Json(new PurchaseResponse { RemainingCredit = device.Credits, Message = "The payment could not be verified" }, statusCode: 402);

            validatedPayments.Add(payment);
            device.Credits += product.Quantity;
            return Results.Json(new PurchaseResponse
            {
                RemainingCredit = device.Credits,
                Message = product.Quantity + " credits were added to your account"
            });
        }
    }
}
