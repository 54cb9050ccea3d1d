/*
 * Code-behind of the coin store page: it makes its own BuyCoinsViewModel and passes each
 * appearance on to it.
 */
using Xamarin.Forms;
using ValroNor.App.ViewModels;

namespace ValroNor.App.Pages
{
    public partial class BuyCoinsPage : ContentPage
    {
        public BuyCoinsPage()
        {
            InitializeComponent();
            BindingContext = new BuyCoinsViewModel();
        }

        /// <summary>
        /// The cast holds only while BindingContext is still the BuyCoinsViewModel set in the
        /// constructor; any other type there throws on appearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((BuyCoinsViewModel)BindingContext).OnAppearing();
        }
    }
}
