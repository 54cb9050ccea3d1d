/*
 * Typed JSON client for the backend web service. Each public method formats a relative endpoint,
 * usually with the client version as clientVer plus the OS and package name. It then hands that
 * endpoint to Get or Post, which join it to the base address and send the request. On a
 * non-success status they throw HttpRequestException; otherwise they deserialize the JSON body
 * into the response type. Each instance owns its own HttpClient, which asks for JSON on every
 * request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using ValroNor.App.StaticResources;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Responses;
using ValroNor.DTO.Requests;

[assembly: Xamarin.Forms.Dependency(typeof(ValroNor.App.WebClient.TotalClient))]
namespace ValroNor.App.WebClient
{
    public class TotalClient : ITotalClient
    {
        private static readonly string SERVICE_URL = Environment.GetEnvironmentVariable("VALRONOR_SERVICE_URL") ?? "https://service.example/";

        private HttpClient webClient;

        public TotalClient()
        {
            webClient = new HttpClient();
            // Set once, so the header applies to every request this instance sends.
            webClient.DefaultRequestHeaders.Add("accept", "application/json");
        }

        /// <summary>
        /// Joins the base address and the endpoint with exactly one slash and drops a trailing
        /// slash on the endpoint. For example, "purchases/d1/orders/" becomes base +
        /// "/purchases/d1/orders". The body is read before the status check so it can go into the
        /// error.
        /// </summary>
        private async Task<TResponse> Get<TResponse>(string endpoint) where TResponse : class
        {
            var url = string.Format("{0}/{1}", SERVICE_URL.TrimEnd('/'), endpoint.TrimStart('/').TrimEnd('/'));

            var response = await webClient.GetAsync(url);

            var content = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                // The server's response body is kept as the message of the inner exception, so
                // callers can inspect the backend's reply.
                throw new HttpRequestException("Http Client Error: " + response.StatusCode, new Exception(content));
            }

            return JsonConvert.DeserializeObject<TResponse>(content);
        }

        /// <summary>
        /// Works like Get, except the URL's path always ends with a slash and the request model is
        /// serialized to a UTF-8 JSON body.
        /// </summary>
        private async Task<TResponse> Post<TRequest, TResponse>(string endpoint, TRequest requestModel) where TResponse : class
        {
            var url = string.Format(endpoint.Contains("?") ? "{0}/{1}" : "{0}/{1}/", SERVICE_URL.TrimEnd('/'), endpoint.TrimStart('/').TrimEnd('/'));

            var body = JsonConvert.SerializeObject(requestModel);

            var data = new StringContent(body, Encoding.UTF8, "application/json");

            var response = await webClient.PostAsync(url, data);

            var content = await response.Content.ReadAsStringAsync();

            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException("Http Client Error: " + response.StatusCode, new Exception(content));
            }

            // When the response type is string, the raw body is returned without JSON parsing.
            return typeof(TResponse) == typeof(string) ? content as TResponse : JsonConvert.DeserializeObject<TResponse>(content);
        }

        public Task<HelloResponse> Hello(OS os, string deviceId, string packageName)
        {
            // The OS enum is written into the path as its enum name, followed by the device id.
            return Get<HelloResponse>(string.Format("hello/{0}/{1}/?clientVer={2}&packageName={3}", os, deviceId,
                                                    App.ClientVersion, packageName));
        }

        public Task<InfoResponse> GetInfo(string provider, string usernameOrId)
        {
            return Get<InfoResponse>(string.Format("info/{0}/?usernameOrId={1}", provider, Uri.EscapeDataString(usernameOrId)));
        }

        public Task<IEnumerable<ProductResponse>> GetProducts(OS os, string packageName)
        {
            return Get<IEnumerable<ProductResponse>>(string.Format("purchases/products/?clientVer={0}&os={1}&packageName={2}",
                                                                   App.ClientVersion, os, packageName));
        }

        public Task<PurchaseResponse> ValidatePurchase(string deviceId, PurchaseRequest purchaseRequest)
        {
            // Posts to "purchases/{deviceId}/orders/new"; App.CheckOrders reads RemainingCredit
            // from the response.
            return Post<PurchaseRequest, PurchaseResponse>(string.Format("purchases/{0}/orders/new", deviceId),
                                                           purchaseRequest);
        }

        public Task<OrdersStatusListResponse> GetOrdersStatus(string deviceId)
        {
            return Get<OrdersStatusListResponse>(string.Format("purchases/{0}/orders", deviceId));
        }

        public Task<AppReadyResponse> IsAppReady(OS os, string deviceId, string packageName)
        {
            return Get<AppReadyResponse>(string.Format("appready/{0}/{1}/?clientVer={2}&packageName={3}", os, deviceId,
                                                       App.ClientVersion, packageName));
        }

        public Task<IEnumerable<InfoResponse>> GetAccounts(OS os, string deviceId, string packageName)
        {
            return Get<IEnumerable<InfoResponse>>(string.Format("accounts/{0}/list/?os={1}&clientVer={2}&packageName={3}",
                                                                deviceId, os, App.ClientVersion, packageName));
        }

        public Task<AddAccountResponse> AddAccount(OS os, string deviceId, string packageName, AddAccountRequest accountRequest)
        {
            return Post<AddAccountRequest, AddAccountResponse>(string.Format("accounts/{0}/add/?os={1}&clientVer={2}&packageName={3}",
                deviceId, os, App.ClientVersion, packageName), accountRequest);
        }

        /// <summary>
        /// Both dates are converted with ToUnixTime and sent as the startDateUnix and endDateUnix
        /// query values. The account id and device id go in the path.
        /// </summary>
        public Task<AccountDataResponse> GetAccountData(OS os, int accountId, string deviceId, string packageName, DateTime startDate, DateTime endDate)
        {
            return Get<AccountDataResponse>(
                string.Format(
                    "accounts/{0}/{1}/data/?os={2}&clientVer={3}&packageName={4}&startDateUnix={5}&endDateUnix={6}",
                    deviceId, accountId, os, App.ClientVersion, packageName, startDate.ToUnixTime(), endDate.ToUnixTime()));
        }

        /// <summary>
        /// Posts the credit-spending request to the device's credits endpoint and returns the
        /// deserialized UseCreditsResponse.
        /// </summary>
        public Task<UseCreditsResponse> UseCredit(OS os, string deviceId, string packageName, UseCreditsRequest useCreditsRequest)
        {
            return Post<UseCreditsRequest, UseCreditsResponse>(string.Format("purchases/{0}/credits/use/?os={1}&clientVer={2}&packageName={3}",
                deviceId, os, App.ClientVersion, packageName), useCreditsRequest);
        }
    }
}
