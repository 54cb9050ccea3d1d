/*
 * Drives the account screen. The constructor sets a 30-day range and a first button title.
 * LoadData runs on every appearance and on Refresh, and fetches stats and orders for that range.
 * Its results refill the bound Data and Orders collections in place, then set NotEnoughData,
 * CanOrder, HasOrders and the boost button title. IsBusy stops loads from overlapping, and a
 * failed load becomes an on-screen message instead of an exception. GotoUseCoinsPage opens the
 * coin-spending page only when the app is ready to order.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Syncfusion.SfChart.XForms;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.WebClient;
using ValroNor.DTO.Responses;
using Xamarin;
using Xamarin.Forms;

namespace ValroNor.App.ViewModels
{
    public class AccountViewModel : BaseViewModel
    {
        ITotalClient client;
        IDeviceInfoService deviceInfo;

        DateTime _startDate;
        DateTime _endDate;

        bool _notEnoughData;
        string _notEnoughDataText;

        string _boostButtonTitle;

        bool _canOrder;
        bool _hasOrder;

        public override Type PageType { get { return typeof(AccountPage); } } 

        public ProviderResponse Provider { get; set; }

        public AccountViewModel(InfoResponse account)
        {
            Account = account;
            Data = new ObservableCollection<ChartDataPoint>();
            // Starts true so the placeholder text shows until a load returns at least two points.
            NotEnoughData = true;

            client = new TotalClient();
            deviceInfo = DependencyService.Get<IDeviceInfoService>();

            StartDate = DateTime.Now.AddDays(- 30);
            EndDate = DateTime.Now;

            Title = account.DisplayName;

            // Provider stays null when no provider matches the account, so the title stays unset
            // unless the readiness check below sets it.
            Provider = App.Providers.FirstOrDefault(x => x.Provider == account.Provider);
            if (Provider != null)
                BoostButtonTitle = Provider.BuyButtonTitle;

            // This runs after the provider lookup, so the placeholder title replaces any provider
            // title while ordering is unavailable.
            if (!App.ReadyToOrder)
                BoostButtonTitle = "Boost!";

            Orders = new ObservableCollection<OrderStatusResponse>();
        }

        public InfoResponse Account { get; set; }

        public ObservableCollection<OrderStatusResponse> Orders { get; set; }

        #region Properties

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                PropertyHasChanged("StartDate");
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                PropertyHasChanged("EndDate");
            }
        }

        public bool NotEnoughData
        {
            get { return _notEnoughData; }
            set
            {
                _notEnoughData = value;
                PropertyHasChanged("NotEnoughData");
            }
        }

        public string NotEnoughDataText
        {
            get { return _notEnoughDataText; }
            set
            {
                _notEnoughDataText = value;
                PropertyHasChanged("NotEnoughDataText");
            }
        }

        public string BoostButtonTitle
        {
            get { return _boostButtonTitle; }
            set
            {
                _boostButtonTitle = value;
                PropertyHasChanged("BoostButtonTitle");
            }
        }

        public bool CanOrder
        {
            get { return _canOrder; }
            set
            {
                _canOrder = value;
                PropertyHasChanged("CanOrder");
            }
        }

        public bool HasOrders
        {
            get { return _hasOrder; }
            set
            {
                _hasOrder = value;
                PropertyHasChanged("HasOrders");
            }
        }

        public ObservableCollection<ChartDataPoint> Data { get; set; }

        #endregion

        #region Commands

        public ICommand Refresh
        {
            get
            {
                // Each read of the property builds a new Command, and running it while a load is
                // in flight does nothing because LoadData returns early.
                return new Command(async () =>
                {
                    await LoadData();
                });
            }
        }

        public async Task LoadData()
        {
            // Drops the call if a load is already running, for example when OnAppearing and
            // Refresh fire together.
            if (IsBusy)
                return;

            // This check comes before IsBusy is set, so a rejected range never leaves the view
            // model stuck busy.
            if (StartDate > EndDate)
            {
                await this.Alert("Start Date cannot be greater than End Date!!!", "Are you high?", "OK");
                return;
            }

            IsBusy = true;

            try
            {
                NotEnoughDataText = "Getting data...";

                var result = await client.GetAccountData(
                    BaseViewModel.OS,
                    Account.Id,
                    deviceInfo.DeviceId,
                    deviceInfo.PackageName,
                    StartDate,
                    EndDate);

                // Clearing only after the awaited call keeps the old chart and orders visible
                // until new data arrives. Clearing in place keeps the bindings on the same
                // collections.
                Data.Clear();
                Orders.Clear();

                if (result.Data != null)
                    foreach (var d in result.Data)
                        Data.Add(new ChartDataPoint(d.Date, d.Stat1));

                if (result.Orders != null)
                    foreach (var o in result.Orders)
                        Orders.Add(o);

                // A line needs two points, so a single returned day still sets NotEnoughData to
                // true.
                NotEnoughData = Data.Count < 2;
                CanOrder = result.CanOrder;
                HasOrders = Orders.Any();

                // With a provider and ordering enabled, the title shows whether a new order is
                // allowed. CanOrder false is shown as an order still in progress.
                if (Provider != null && App.ReadyToOrder)
                    BoostButtonTitle = CanOrder ? Provider.BuyButtonTitle : "Order in progress...";
                else
                    BoostButtonTitle = "Boost!";

                if (NotEnoughData)
                    NotEnoughDataText = "We're still collecting data... check again in a couple of days!";

                // Covers a provider whose BuyButtonTitle is empty. For example, an Info1Title of
                // "Followers" gives "Get More Followers!".
                if (string.IsNullOrEmpty(BoostButtonTitle))
                    BoostButtonTitle = string.Format("Get More {0}!", result.AccountInfo.Info1Title);
            }
            catch (Exception ex)
            {
                // If the request itself throws, Data and Orders still hold the previous results
                // behind this message.
                NotEnoughData = true;
                if (App.UseXamarinInsights)
                    Insights.Report(ex, "LoadingAccountStatsError!", "AccountViewModel", Insights.Severity.Critical);
                NotEnoughDataText = "An error occured during data loading. Check your connectivity.";
            }

            // This sits outside the try so both the success path and the error path release the
            // busy flag.
            IsBusy = false;
        }

        public ICommand GotoUseCoinsPage
        {
            get 
            {
                return new Command(async () =>
                    {
                        // The same flag that chooses the placeholder title decides whether the
                        // button navigates or only shows a notice.
                        if (App.ReadyToOrder)
                        {
                            var page = new UseCoinsPage()
                            {
                                BindingContext = new UseCoinsViewModel(Account)
                            };

                            await App.NavigationPage.PushAsync(page);
                        }
                        else
                        {
                            await this.Alert("Coming soon! Stay tuned.", null, "OK");
                        }
                    });
            }
        }

        #endregion

        #region Overrides

        public override async void OnAppearing()
        {
            base.OnAppearing();

            // Reloads each time the page appears, so coming back from the coins page refreshes
            // stats and orders.
            await LoadData();
        }

        #endregion
    }

}
