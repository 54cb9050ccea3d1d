/*
 * Code-behind for the orders status page: loads the page's XAML layout and lets its view model
 * load the orders each time the page appears.
 */
using Xamarin.Forms;
using ValroNor.App.ViewModels;

namespace ValroNor.App.Pages
{
    public partial class OrdersStatusPage : ContentPage
    {
        public OrdersStatusPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as BaseViewModel)?.OnAppearing();
        }
    }
}
