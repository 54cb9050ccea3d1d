/*
 * The drawer of the master-detail shell: one entry that opens the orders status page on the
 * navigation stack and closes the drawer.
 */
using ValroNor.App.ViewModels;
using Xamarin.Forms;

namespace ValroNor.App.Pages
{
    public class DrawerPage : ContentPage
    {
        public DrawerPage()
        {
            Title = App.APP_TITLE;

            var ordersButton = new Button { Text = "Orders status" };
            ordersButton.Clicked += async (s, e) =>
            {
                App.MasterPage.IsPresented = false;
                await App.NavigationPage.PushAsync(new OrdersStatusPage
                {
                    BindingContext = new OrdersStatusViewModel()
                });
            };

            Content = new StackLayout { Padding = 10, Children = { ordersButton } };
        }
    }
}
