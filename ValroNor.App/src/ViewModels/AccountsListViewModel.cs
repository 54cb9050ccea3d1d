/*
 * Drives the accounts list screen. Each appearance runs one load, which first performs the server
 * greeting if it has not yet succeeded, then replaces the bound collection with the accounts
 * returned for this device's OS, device id and package name. The greeting copies server settings
 * such as products, providers, PayPal data and credits into App-level members, then shows each
 * server alert in turn. The add-account and buy-coins commands navigate only after a successful
 * greeting and otherwise start a reload. Accounts added on another screen arrive through
 * MessagingCenter and are merged by Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Windows.Input;
using ValroNor.App.WebClient;
using ValroNor.App.Pages;
using ValroNor.DTO;
using ValroNor.DTO.Responses;
using ValroNor.App.Models;
using ValroNor.App.Services;

namespace ValroNor.App.ViewModels
{
    public class AccountsListViewModel : BaseViewModel
    {
        IIAPService iapService;
        ITotalClient client;
        IDeviceInfoService deviceInfo;
        IPayPalService payPalService;
        IMailService mailService;
        // The greeting in flight, which a load started meanwhile awaits instead of greeting again.
        Task greeting;

        public override Type PageType { get { return typeof(AccountsListPage); } }

        public AccountsListViewModel()
        {
            iapService = DependencyService.Get<IIAPService>();
            client = DependencyService.Get<ITotalClient>();
            deviceInfo = DependencyService.Get<IDeviceInfoService>();
            payPalService = DependencyService.Get<IPayPalService>();
            mailService = DependencyService.Get<IMailService>();

            // HasAccounts starts true and is recomputed from the collection after every successful
            // load and every added account.
            Accounts = new ObservableCollection<InfoResponse>();
            HasAccounts = true;
            // A message for an account whose Id is already listed leaves the collection unchanged,
            // so an account never appears twice.
            MessagingCenter.Subscribe<AddAccountViewModel, InfoResponse>(this, "AccountAdded", (sender, newAccount) =>
            {
                if (!Accounts.Any(x => x.Id == newAccount.Id))
                    Accounts.Add(newAccount);
                HasAccounts = Accounts.Any();
            });
        }

        public ObservableCollection<InfoResponse> Accounts { get; set; }
        /// <summary>
        /// The getter always returns null, so a selection is never held. Each assignment reports
        /// the change and, for a non-null account, opens that account's statistics page.
        /// </summary>
        public InfoResponse SelectedAccount
        {
            get
            {
                return null;
            }
            set
            {
                PropertyHasChanged("SelectedAccount");
                if (value != null)
                    OpenStatsPage.Execute(value);
            }
        }

        bool _hasAccounts;
        public bool HasAccounts
        {
            get
            {
                return _hasAccounts;
            }
            set
            {
                _hasAccounts = value;
                PropertyHasChanged("HasAccounts");
            }
        }

        /// <summary>
        /// Each read builds a new Command. An argument that is not an InfoResponse is ignored.
        /// </summary>
        public ICommand OpenStatsPage
        {
            get
            {
                return new Command(async args =>
                {
                    if (args is InfoResponse)
                    {
                        await App.NavigationPage.Navigation.PushAsync(new AccountPage
                        {
                            BindingContext = new AccountViewModel(args as InfoResponse)
                        });
                    }
                });
            }
        }

        public ICommand AddAccount
        {
            get
            {
                return new Command(async () =>
                {
                    // Before the greeting succeeds, a tap only starts a reload, which also greets.
                    // The user must tap again to reach the add page.
                    if (App.Hellowed)
                        await App.NavigationPage.PushAsync(new AddAccountPage
                        {
                            BindingContext = new AddAccountViewModel()
                        });
                    else
                        Refresh.Execute(null);
                });
            }
        }

        public ICommand BuyCoins
        {
            get
            {
                return new Command(async () =>
                {
                    if (App.Hellowed)
                        await App.NavigationPage.PushAsync(new BuyCoinsPage());
                    else
                        Refresh.Execute(null);
                });
            }
        }

        public ICommand Refresh
        {
            get
            {
                return new Command(async () =>
                {
                    await LoadAccounts();
                });
            }
        }

        /// <summary>
        /// The list reloads on every appearance, so returning from another page shows the server's
        /// current accounts.
        /// </summary>
        public async override void OnAppearing()
        {
            base.OnAppearing();
            Refresh.Execute(null);
        }

        async Task LoadAccounts()
        {
            IsBusy = true;

            // An exception from the greeting or from the account request lands in the same catch.
            // Because Clear runs only after the response arrives, a failed request leaves the
            // previous list on screen.
            try
            {
                if (!App.Hellowed)
                    await (greeting == null || greeting.IsCompleted ? greeting = Hello() : greeting);

                var res = await client.GetAccounts(OS, deviceInfo.DeviceId, deviceInfo.PackageName);
                // The collection is cleared and then refilled rather than merged, so accounts no
                // longer returned by the server drop out.
                Accounts.Clear();
                foreach (var item in res)
                {
                    Accounts.Add(item);
                }

                HasAccounts = Accounts.Any();
            }
            catch (Exception e)
            {
                if (App.UseXamarinInsights)
                    Xamarin.Insights.Report(e, "LoadAccounts", "AccountsViewModel");

                IsBusy = false;
                Alert("Cannot load your accounts. Please check your connectivity", null, "OK");
            }
            IsBusy = false;
        }

        async Task Hello()
        {
            if (App.Hellowed)
                return;

            // Hellowed is set only after every field below is assigned, so if this call throws,
            // the next load greets again.
            var result = await client.Hello(OS, deviceInfo.DeviceId, deviceInfo.PackageName);
            App.Alerts = result.Alerts.ToList();
            App.Providers = result.ProvidersProducts;
            App.SupportEmail = result.SupportEmail;
            App.GoogleAppPublicKey = result.GAPK;
            App.Products = result.Products;
            App.PayPalActive = result.PayPalActive;
            App.PayPalClientId = result.PayPalClientId;
            App.ReadyToOrder = result.ReadyToOrder;
            App.Credits = result.RemainingCredit;
            App.CreditsHasChanged();
            // HandleAlerts is async void and is not awaited. Hellowed becomes true as soon as the
            // first alert dialog starts awaiting, and the remaining alerts keep showing after the
            // accounts load.
            HandleAlerts();
            App.Hellowed = true;
        }

        async void HandleAlerts()
        {
            if (App.Alerts != null)
            {
                foreach (var alert in App.Alerts)
                {
                    // An alert with an empty message is skipped entirely. An empty title falls
                    // back to the fixed default.
                    if (String.IsNullOrEmpty(alert.Message))
                        continue;

                    var title = App.APP_TITLE;
                    if (!String.IsNullOrEmpty(alert.Title))
                        title = alert.Title;

                    var message = alert.Message;
                    var okButton = "OK";
                    var cancelButton = "Later";

                    var stats = new Dictionary<string, string>
                    {
                        {"LinkType", alert.LinkType.ToString() },
                        {"Message", alert.Message },
                        {"Link", alert.Link }
                    };

                    // Tracking outcome, for example: on a download alert the user taps Later,
                    // option stays "Cancel", and a Cancel event is sent. If the user taps Download
                    // Now, option becomes "OK" only when Insights is enabled. Alerts of any other
                    // link type set option to null and are never tracked.
                    string option = "Cancel";

                    if(alert.LinkType == LinkType.GetGooglePlus)
                    {
                        okButton = "Download Now!";
                        if (await Application.Current.MainPage.DisplayAlert(title, message, okButton, cancelButton))
                        {
                            if (App.UseXamarinInsights)
                            {
                                option = "OK";
                                stats["AlertAction"] = option;
                                Xamarin.Insights.Track("Message", stats);
                            }
                            deviceInfo.GotoApp(alert.Link);
                        }
                    }
                    else if (alert.LinkType == LinkType.RateApp)
                    {
                        okButton = "Rate Us!";
                        if (await Application.Current.MainPage.DisplayAlert(title, message, okButton, cancelButton))
                        {
                            if (App.UseXamarinInsights)
                            {
                                option = "OK";
                                stats["AlertAction"] = option;
                                Xamarin.Insights.Track("Message", stats);
                            }
                            // Unlike the download alert, the rate alert passes null instead of the
                            // alert's link.
                            deviceInfo.GotoApp(null);
                        }
                    }
                    else
                    {
                        option = null;
                        // Other link types get a single-button dialog, so the user has no choice
                        // to record.
                        await Application.Current.MainPage.DisplayAlert(title, message, okButton);
                    }

                    if (App.UseXamarinInsights && option == "Cancel")
                    {
                        stats["AlertAction"] = "Cancel";
                        Xamarin.Insights.Track("Message", stats);
                    }
                }
                // The list is cleared only after every alert has been awaited, so a later call
                // finds nothing left to show.
                App.Alerts.Clear();
            }
        }
    }
}
