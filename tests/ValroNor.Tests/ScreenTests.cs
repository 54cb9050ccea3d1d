/*
 * UI tests that drive the app page by page, starting from the accounts list. Helpers start a
 * greeted app, open the add-booster or account page and return it for inspection. Control changes
 * run through OnMain, and each step that loads data is followed by Until, which waits for the page
 * or view model to settle. Alerts are consumed with Answer in the order they appear. Accounts and
 * orders are sometimes created through a separate TotalClient outside the app, so App.Credits
 * keeps the greeting's balance until the app itself spends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.SfChart.XForms;
using ValroNor.App.Pages;
using ValroNor.App.ViewModels;
using ValroNor.App.Views;
using ValroNor.App.WebClient;
using ValroNor.DTO.Enums;
using ValroNor.DTO.Requests;
using ValroNor.DTO.Responses;
using Xamarin.Forms;
using Xunit;
using static AppTests.AppHost;
using App = ValroNor.App.App;

namespace AppTests
{
    // Adding a booster, account statistics, spending credits and the orders status, each reached
    // from the accounts list as a user would.
    public class ScreenTests
    {
        /// <summary>
        /// Greets with or without credits, taps Add booster and waits until AddAccountPage is on
        /// top.
        /// </summary>
        static Page OpenAddPage(bool withCredits)
        {
            Greeted(withCredits);
            Tap(Current, "Add booster");
            Until(() => Current is AddAccountPage);
            return Current;
        }

        /// <summary>
        /// Selects by provider key (PhotoNetFollowers), while the picker's Items show display names
        /// such as PhotoNet Followers.
        /// </summary>
        static void Pick(Page page, string provider)
        {
            OnMain(() => Find<Picker>(page).SelectedItem = provider);
        }

        /// <summary>
        /// The account is added outside the app, so the list only learns of it after the refresh
        /// raised by SendRefreshing. Selecting the single item then navigates, and the IsBusy wait
        /// lets the account data finish loading. readyToOrder is set on the catalogue before the
        /// greeting.
        /// </summary>
        static Page OpenAccountPage(bool readyToOrder = true)
        {
            Greeted(withCredits: true, catalogue: c => c.ReadyToOrder = readyToOrder);
            new TotalClient().AddAccount(OS.Android, DeviceId, "pkg", new AddAccountRequest { Provider = "PhotoNetFollowers", UsernameOrId = "sunny.days" }).Wait();
            var list = Find<ListView>(App.NavigationPage.RootPage);
            OnMain(((IListViewController)list).SendRefreshing);
            Until(() => List.Accounts.Any() && !List.IsBusy);

            OnMain(() => list.SelectedItem = List.Accounts.Single());

            Until(() => Current is AccountPage && !((AccountViewModel)Current.BindingContext).IsBusy);
            return Current;
        }

        static IEnumerable<ChartDataPoint> Points(Page page)
        {
            // Copies the first series' items, so the count reflects the chart at this moment.
            return ((IEnumerable<ChartDataPoint>)Find<SfChart>(page).Series[0].ItemsSource).ToList();
        }

        [Fact]
        public void AddingABoosterLoadsItsProfileAndListsIt()
        {
            var page = OpenAddPage(withCredits: true);
            Pick(page, "PhotoNetFollowers");
            var entry = Find<Entry>(page);
            Assert.Equal("Enter PhotoNet username or URL...", entry.Placeholder);
            Assert.Equal("Cost: 10 credits", Find<Label>(page, l => l.Text != null && l.Text.StartsWith("Cost")).Text);
            Assert.Equal(new[] { "PhotoNet Followers", "PhotoNet Likes" }, Find<Picker>(page).Items);

            // A full profile URL is accepted, and after Load the entry holds the bare username.
            OnMain(() => entry.Text = "https://photonet.example/sunny.days");
            Tap(Button(page, "Load"));
            Until(() => Find<ProfileInfo>(page).Profile != null);
            Assert.Equal("Sunny Days", Views(Find<ProfileInfo>(page)).OfType<Label>().Single().Text);
            Assert.Equal("sunny.days", entry.Text);

            Tap(Button(page, "Add"));

            Until(() => Current is AccountsListPage && List.Accounts.Any());
            Assert.Equal("sunny.days", List.Accounts.Single().UsernameOrId);
            // 1200 from the greeting minus 10 for a PhotoNetFollowers booster.
            Assert.Equal(1190, App.Credits);
            NoAlert();
        }

        [Fact]
        public void AddingABoosterChecksEachInputAndTheCredits()
        {
            // Without credits, each Tap meets only the first unmet check, in a fixed order: type,
            // username, post, then balance.
            var page = OpenAddPage(withCredits: false);
            var add = Button(page, "Add");

            Tap(add);
            Answer("You have to select the Booster type");
            Pick(page, "PhotoNetLikes");
            Tap(add);
            Answer("You have to enter the username whose post to boost...");
            OnMain(() => Find<Entry>(page).Text = "sunny.days");
            Tap(Button(page, "Load"));
            var postPicker = Find<Picker>(page, p => p.Title == "Post");
            // PhotoNetLikes boosts a post, so Load fills a Post picker. Here it gets two posts,
            // and index 1 picks the second.
            Until(() => postPicker.Items.Count == 2);
            Assert.True(postPicker.IsVisible);
            Tap(add);
            Answer("You have to select a media/post");
            OnMain(() => postPicker.SelectedIndex = 1);
            Tap(add);
            var offer = Answer("You don't have enough Credits!", accept: true);
            Assert.Equal("Buy Credits", offer.Accept);

            Until(() => Current is BuyCoinsPage);
        }

        [Fact]
        public void TheServicesRefusalsAreShownAndThePageStays()
        {
            var page = OpenAddPage(withCredits: true);
            Pick(page, "PhotoNetFollowers");
            OnMain(() => Find<Entry>(page).Text = "nobody");

            // Load and Add both refuse the unknown name with the same message. Nothing is added,
            // so the 1200 credits stay.
            Tap(Button(page, "Load"));
            Answer("\"nobody\" was not found on PhotoNet Followers");
            Tap(Button(page, "Add"));
            Answer("\"nobody\" was not found on PhotoNet Followers");

            Assert.Same(page, Current);
            Assert.Equal(1200, App.Credits);
        }

        [Fact]
        public void TheAccountPageShowsTheRangesPointsAndNotesTooFew()
        {
            var page = OpenAccountPage();
            var note = Find<Label>(page, l => l.Text != null && l.Text != "From:" && l.Text != "To:" && l.Text != "Orders");
            var boost = Find<Button>(page, b => b.Text == "Get More Followers!");
            Assert.Equal(31, Points(page).Count());
            Assert.False(note.IsVisible);
            Assert.True(boost.IsEnabled);
            Assert.Equal("Sunny Days", page.Title);

            var pickers = Views(page).OfType<DatePicker>().ToList();
            // pickers[0] is the start date. Setting it to today leaves a single day, which shows
            // the note and dims the chart.
            OnMain(() => pickers[0].Date = DateTime.Today);
            Tap(Button(page, " Refresh "));

            Until(() => Points(page).Count() == 1);
            Assert.True(note.IsVisible);
            Assert.Equal("We're still collecting data... check again in a couple of days!", note.Text);
            Assert.Equal(0.15, Find<SfChart>(page).Opacity);

            OnMain(() => pickers[0].Date = DateTime.Today.AddDays(1));
            Tap(Button(page, " Refresh "));
            var alert = Answer("Start Date cannot be greater than End Date!!!");
            Assert.Equal("Are you high?", alert.Title);
        }

        [Fact]
        public void BoostingIsOnlyANoticeUntilTheServiceIsReady()
        {
            // Not ready, the button reads Boost! and is disabled. Running its command directly
            // still only shows a notice.
            var page = OpenAccountPage(readyToOrder: false);
            var boost = Find<Button>(page, b => b.Text == "Boost!");
            Assert.False(boost.IsEnabled);

            OnMain(() => boost.Command.Execute(null));

            Answer("Coming soon! Stay tuned.");
            Assert.Same(page, Current);
        }

        [Fact]
        public void SpendingCreditsPlacesTheOrderShownOnTheAccountPage()
        {
            var accountPage = OpenAccountPage();
            Tap(Find<Button>(accountPage, b => b.Text == "Get More Followers!"));
            Until(() => Current is UseCoinsPage);
            var page = Current;
            var slider = Find<Slider>(page);
            var order = Find<Button>(page, b => b.Text != null && b.Text.StartsWith("Get "));
            Assert.Equal(new[] { 100.0, 5000.0, 100.0 }, new[] { slider.Minimum, slider.Maximum, slider.Value });
            Assert.Equal("Get 100 Followers", order.Text);

            OnMain(() => slider.Value = 200);
            Assert.Equal("Get 200 Followers", order.Text);
            // The single label is the cost: 200 Followers cost 100 credits, half a credit each.
            Assert.Equal("100", Views(page).OfType<Label>().Single().Text);
            Tap(order);

            Answer("Your order of 200 Followers is on its way!");
            Until(() => Current == accountPage && !((AccountViewModel)accountPage.BindingContext).IsBusy);
            // 1190 minus 100 gives 1090.
            Assert.Equal(1090, App.Credits);
            var orders = Find<ListView>(accountPage).ItemsSource.Cast<OrderStatusResponse>().Single();
            Assert.Equal("200 Followers", orders.ProductName);
            Assert.Equal("Pending", orders.StatusName);
            var boost = Find<Button>(accountPage, b => b.Text == "Order in progress...");
            Assert.False(boost.IsEnabled);
        }

        [Fact]
        public void SpendingCreditsChecksTheRangeTheBalanceAndTheServicesAnswer()
        {
            OpenAccountPage();
            var account = List.Accounts.Single();
            // The view model is built without a page. The range is checked before the balance:
            // 5000 Followers would cost 2500 against 1200.
            Assert.Equal("Get 100 Followers", new UseCoinsViewModel(account).OrderButtonText);
            var viewModel = new UseCoinsViewModel(account) { Quantity = 5001 };
            OnMain(() => viewModel.PassOrder.Execute(null));
            Answer("Quantity cannot be greater than 5000");
            viewModel.Quantity = 99;
            OnMain(() => viewModel.PassOrder.Execute(null));
            Answer("Quantity cannot be less than 100");

            viewModel.Quantity = 5000;
            OnMain(() => viewModel.PassOrder.Execute(null));
            var offer = Answer("You don't have enough Credits to order 5000 Followers");
            Assert.Equal("Later", offer.Cancel);

            // The balance spent elsewhere: the service refuses what the app still allows.
            new TotalClient().UseCredit(OS.Android, DeviceId, "pkg", new UseCreditsRequest { AccountId = account.Id, Quantity = 2000 }).Wait();
            // The service now holds 1190 - 1000 = 190, while App.Credits still reads 1200. So 1000
            // Followers (500 credits) passes the app's check.
            viewModel.Quantity = 1000;
            OnMain(() => viewModel.PassOrder.Execute(null));
            Answer("This order costs 500 credits and you have 190");
            Assert.Equal(1200, App.Credits);
        }

        [Fact]
        public void TheDrawerOpensTheDevicesOrders()
        {
            // This order exists only on the service, so it can only appear through the drawer's
            // Orders status page.
            OpenAccountPage();
            new TotalClient().UseCredit(OS.Android, DeviceId, "pkg", new UseCreditsRequest { AccountId = List.Accounts.Single().Id, Quantity = 400 }).Wait();

            Tap(Button(App.MasterPage.Master as Page, "Orders status"));

            Until(() => Current is OrdersStatusPage && Find<ListView>(Current).ItemsSource.Cast<OrderStatusResponse>().Any());
            Assert.Equal("400 Followers", Find<ListView>(Current).ItemsSource.Cast<OrderStatusResponse>().Single().ProductName);
            Assert.Equal("SocialBoost", App.MasterPage.Master.Title);
        }
    }
}
