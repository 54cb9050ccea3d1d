/*
 * Code-behind for the orders status page; it only loads the page's XAML layout.
 */
using Xamarin.Forms;

namespace ValroNor.App.Pages
{
    public partial class OrdersStatusPage : ContentPage
    {
        public OrdersStatusPage()
        {
            InitializeComponent();
        }
    }
}
