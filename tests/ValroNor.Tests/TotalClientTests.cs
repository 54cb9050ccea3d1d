/*
 * Calls each TotalClient method against the running service and checks the returned DTOs. Every
 * test gets its own random device id, so balances and accounts start empty. Buy sends a Google
 * in-app purchase whose acceptance depends on Backend.ReceiptCheck; tests switch it to accept and
 * then back to rejecting. AccountWithCredits buys 1200 credits and adds a PhotoNetFollowers
 * account for 10, leaving 1190.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ValroNor.App.WebClient;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.Service;
using Xunit;

namespace AppTests
{
    // Each public call of the web client against the service stand-in.
    public class TotalClientTests
    {
        readonly TotalClient client;
        /// <summary>
        /// xUnit creates a new instance per test, so each test has a new device.
        /// </summary>
        readonly string device = Guid.NewGuid().ToString("n");

        public TotalClientTests()
        {
            Assert.NotNull(AppHost.Url);
            client = new TotalClient();
        }

        /// <summary>
        /// The receipt is built from the payment id, so a check can accept one purchase by its
        /// receipt, such as token-p1.
        /// </summary>
        Task<ValroNor.DTO.Responses.PurchaseResponse> Buy(string sku, string paymentId)
        {
            return client.ValidatePurchase(device, new PurchaseRequest
            {
                PaymentId = paymentId,
                PaymentMethod = PaymentMethod.GoogleInAppBilling,
                ProductSKU = sku,
                Receipt = "token-" + paymentId
            });
        }

        async Task<ValroNor.DTO.Responses.InfoResponse> AccountWithCredits()
        {
            // Accepting only for this purchase keeps later purchases refused unless a test opts
            // in. The random payment id keeps each purchase distinct.
            Backend.ReceiptCheck = request => true;
            await Buy("credits_1200", Guid.NewGuid().ToString());
            Backend.ReceiptCheck = request => false;
            var added = await client.AddAccount(OS.Android, device, "pkg", new AddAccountRequest { Provider = "PhotoNetFollowers", UsernameOrId = "sunny.days" });
            return added.AccountInfo;
        }

        [Fact]
        public async Task HelloGivesTheCatalogueAndANewDevicesEmptyBalance()
        {
            var hello = await client.Hello(OS.Android, device, "pkg");

            Assert.Equal(0, hello.RemainingCredit);
            Assert.Equal(new[] { "PhotoNetFollowers", "PhotoNetLikes" }, hello.ProvidersProducts.Select(x => x.Provider));
            Assert.Equal("paypal-client-id", hello.PayPalClientId);
            Assert.Null(hello.GAPK);
        }

        [Fact]
        public async Task InfoFindsAProfileByLinkAndNamesAnUnknownOne()
        {
            // A link with a trailing slash resolves to the bare username. An unknown name comes
            // back as ErrorMessage, not as an exception.
            var info = await client.GetInfo("PhotoNetFollowers", "https://photonet.example/sunny.days/");
            var unknown = await client.GetInfo("PhotoNetFollowers", "nobody");

            Assert.Equal("sunny.days", info.UsernameOrId);
            Assert.Equal("Sunny Days", info.DisplayName);
            Assert.Null(info.ErrorMessage);
            Assert.Equal("\"nobody\" was not found on PhotoNet Followers", unknown.ErrorMessage);
        }

        [Fact]
        public async Task ProductsAreTheCatalogues()
        {
            var products = (await client.GetProducts(OS.Android, "pkg")).ToList();

            Assert.Equal(new[] { "credits_100", "credits_550", "credits_1200" }, products.Select(x => x.SKU));
            Assert.Equal(4.99m, products[1].Price);
        }

        [Fact]
        public async Task APaidPurchaseIsCreditedOnce()
        {
            Backend.ReceiptCheck = request => request.Receipt == "token-p1";
            var first = await Buy("credits_550", "p1");
            // The same payment id sent twice credits once: both answers report 550.
            var again = await Buy("credits_550", "p1");
            Backend.ReceiptCheck = request => false;

            Assert.Equal(550, first.RemainingCredit);
            Assert.Equal("550 credits were added to your account", first.Message);
            Assert.Equal(550, again.RemainingCredit);
        }

        [Fact]
        public async Task ARefusedPurchaseThrowsWithTheServicesAnswer()
        {
            // With ReceiptCheck rejecting, as the other tests leave it, the client throws. The
            // status is in the message and the service's text is in the inner exception.
            var e = await Assert.ThrowsAsync<HttpRequestException>(() => Buy("credits_100", "p2"));

            Assert.Contains("PaymentRequired", e.Message);
            Assert.Contains("The payment could not be verified", e.InnerException.Message);
        }

        [Fact]
        public async Task AppReadyFollowsTheCatalogue()
        {
            Assert.Equal(AppHost.Service.Catalogue.ReadyToOrder, (await client.IsAppReady(OS.Android, device, "pkg")).ReadyToOrder);
        }

        [Fact]
        public async Task AddingAnAccountCostsItsProvidersPrice()
        {
            // The first add fails on the empty balance. After buying 100 credits, a PhotoNetLikes
            // account leaves 95, so that provider costs 5, while PhotoNetFollowers asks 10.
            var refused = await client.AddAccount(OS.Android, device, "pkg", new AddAccountRequest { Provider = "PhotoNetFollowers", UsernameOrId = "sunny.days" });
            Backend.ReceiptCheck = request => true;
            await Buy("credits_100", Guid.NewGuid().ToString());
            Backend.ReceiptCheck = request => false;
            var added = await client.AddAccount(OS.Android, device, "pkg", new AddAccountRequest { Provider = "PhotoNetLikes", UsernameOrId = "SUNSET2" });

            Assert.Equal("You need 10 credits to add this booster", refused.ErrorMessage);
            Assert.Null(added.ErrorMessage);
            Assert.Equal(95, added.RemainingCredits);
            Assert.Equal("SUNSET2", added.AccountInfo.UsernameOrId);
            Assert.True(added.AccountInfo.Id > 0);
        }

        [Fact]
        public async Task AccountsAreTheDevicesOwn()
        {
            var account = await AccountWithCredits();

            var mine = await client.GetAccounts(OS.Android, device, "pkg");
            // Another random device sees none of these accounts.
            var others = await client.GetAccounts(OS.Android, Guid.NewGuid().ToString("n"), "pkg");

            Assert.Equal(account.Id, mine.Single().Id);
            Assert.Empty(others);
        }

        [Fact]
        public async Task AccountDataHoldsTheDaysOfTheRange()
        {
            var account = await AccountWithCredits();

            // Nine days ago through now spans ten calendar days inclusive. The last entry is
            // today's, compared in UTC, and its Stat1 is the last daily value of the catalogue's
            // first PhotoNetFollowers entry.
            var data = await client.GetAccountData(OS.Android, account.Id, device, "pkg", DateTime.Now.AddDays(-9), DateTime.Now);

            Assert.Equal(10, data.Data.Count);
            Assert.Equal(DateTime.UtcNow.Date, data.Data.Last().Date.ToUniversalTime().Date);
            Assert.Equal(AppHost.Service.Catalogue.Networks["PhotoNetFollowers"][0].Daily.Last(), data.Data.Last().Stat1);
            Assert.True(data.CanOrder);
        }

        [Fact]
        public async Task UsingCreditsPlacesAnOrder()
        {
            var account = await AccountWithCredits();

            var used = await client.UseCredit(OS.Android, device, "pkg", new UseCreditsRequest { AccountId = account.Id, Quantity = 200 });

            Assert.Null(used.ErrorMessage);
            // 1200 bought, 10 for the account, 100 for 200 Followers at half a credit each.
            // PackageNames records, under the request path, the package name sent with this call.
            Assert.Equal(1200 - 10 - 100, used.RemainingCredit);
            Assert.Equal("Your order of 200 Followers is on its way!", used.SuccessMessage);
            Assert.Equal("pkg", AppHost.PackageNames["/purchases/" + device + "/credits/use/"]);
        }

        [Fact]
        public async Task OrdersStatusListsTheDevicesOrders()
        {
            var account = await AccountWithCredits();
            await client.UseCredit(OS.Android, device, "pkg", new UseCreditsRequest { AccountId = account.Id, Quantity = 300 });

            // The new order is the device's only one, still Pending.
            var order = (await client.GetOrdersStatus(device)).Orders.Single();

            Assert.Equal("300 Followers", order.ProductName);
            Assert.Equal(OrderStatus.Pending, order.Status);
        }
    }
}
