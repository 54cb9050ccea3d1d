/*
 * Lets the user spend credits on an order for one account. The constructor looks up the account's
 * provider in App.Providers to get the quantity limits, unit cost and product name, then starts
 * Quantity at the minimum. Each change to Quantity recomputes TotalCost and the button text.
 * PassOrder checks the limits and the App.Credits balance, sends the request through the client,
 * stores the returned balance and leaves the page. GoToBuyCoins opens the credit purchase page and
 * is also offered when the balance is short.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using ValroNor.App.Pages;
using ValroNor.App.Services;
using ValroNor.App.WebClient;
using ValroNor.DTO.Responses;
using Xamarin.Forms;
using System.Windows.Input;
using ValroNor.DTO.Requests;
using Xamarin;

namespace ValroNor.App.ViewModels
{
	public class UseCoinsViewModel : BaseViewModel
	{
		private IDeviceInfoService deviceInfo;
		private ITotalClient client;

		public UseCoinsViewModel (InfoResponse account)
		{
			Account = account;

			// With no account or no matching provider the constructor stops early, so the limits,
			// cost, client and device service stay unset.
			if (Account == null)
				return;

			Provider = App.Providers.FirstOrDefault (x => x.Provider == account.Provider);

			if (Provider == null)
				return;

			Min = Provider.MinQuantity;
			Max = Provider.MaxQuantity;
			UnitCost = Provider.UnitCost;
			Product = Provider.ProductName;
			// This is set after UnitCost and Product so that the Quantity setter prices it and names
			// it correctly; for example, a minimum of 100 at 0.5 gives a TotalCost of 50.
			Quantity = Min;

			client = new TotalClient ();
			deviceInfo = DependencyService.Get<IDeviceInfoService> ();

			Title = Provider.Title;
		}

		private int _quantity;

		public int Quantity {
			get { return _quantity; }
			set {
				_quantity = value;
				PropertyHasChanged ("Quantity");
				TotalCost = _quantity * UnitCost;

				if (Account != null)
					OrderButtonText = String.Format ("Get {0} {1}", Quantity, Product);
			}
		}

		private float _totalCost;

		public float TotalCost {
			get { return _totalCost; }
			set {
				_totalCost = value;
				PropertyHasChanged ("TotalCost");
			}
		}

		public float UnitCost { get; set; }

		private string _orderButtonText;

		public string OrderButtonText {
			get { return _orderButtonText; }
			set {
				_orderButtonText = value;
				PropertyHasChanged ("OrderButtonText");
			}
		}

		private string _product;

		public string Product {
			get { return _product; }
			set {
				_product = value;
				PropertyHasChanged ("Product");
			}
		}

		public int Min { get; set; }

		public int Max { get; set; }

		public InfoResponse Account { get; set; }

		public bool IsOrdering { get; set; }

		public ProviderResponse Provider { get; set; }

		public virtual ICommand PassOrder {
			get {
				return new Command (async () => {
					
					// IsBusy ignores repeated taps while an order is in flight.
					if (IsBusy)
						return;

					if (Quantity > Max)
					{
						await Alert ("Quantity cannot be greater than " + Max, null ,"OK");
						return;
					}

					if (Quantity < Min)
					{
						await Alert ("Quantity cannot be less than " + Min, null, "OK");
						return;
					}

					// The balance is checked only after both range tests pass, so an out-of-range
					// quantity never leads to the buy-credits prompt.
					if (TotalCost > App.Credits)
					{
						var goToBuy = await Application.Current.MainPage.DisplayAlert ("MelbeLia", String.Format("You don't have enough Credits to order {0} {1}", Quantity, Account.Info1Title), "Buy Credits", "Later");

						if (goToBuy)
							GoToBuyCoins.Execute (null);

						return;
					}

					IsBusy = true;
					IsOrdering = true;

					try
					{
						var response = await client.UseCredit (OS, deviceInfo.DeviceId, deviceInfo.PackageName, new UseCreditsRequest {AccountId = Account.Id, Quantity = Quantity});

						if (!String.IsNullOrEmpty (response.ErrorMessage))
							await Alert (response.ErrorMessage, null ,"OK");
						else
						{
							await Alert (response.SuccessMessage ?? "Thank you for your order!", null, "OK");

							// The new balance comes from the server response rather than from
							// subtracting TotalCost locally.
							App.Credits = response.RemainingCredit;

							await App.NavigationPage.PopAsync ();
						}
					}
					catch (Exception ex)
					{
						if (App.UseXamarinInsights)
							Insights.Report (ex, "ProcessOrder", "UseCoins");
						
						Alert ("An error occured during order. Check your connectivity", null, "OK");
					}

					// These lines run after a success, a server error message or a caught
					// exception alike.
					IsBusy = false;
					IsOrdering = false;
				});
			}
		}

		public override Type PageType {
			get {
				return typeof(UseCoinsPage);
			}
		}

		public ICommand GoToBuyCoins {
			get {
				return new Command (async () => {
					await App.NavigationPage.PushAsync(new BuyCoinsPage());
				});
			}
		}
	}
}
