/*
 * Code-behind for the accounts list page: builds the layout defined in XAML and removes the
 * navigation bar's title icon for this page.
 */
using Xamarin.Forms;
using ValroNor.DTO.Responses;
using ValroNor.App.WebClient;
using ValroNor.App.ViewModels;
using ValroNor.App.Services;

namespace ValroNor.App.Pages
{
    public partial class AccountsListPage : ContentPage
    {
        public AccountsListPage()
        {
            InitializeComponent();

            NavigationPage.SetTitleIcon(this, null);
        }
    }
}
