using Xamarin.Forms;

namespace ValroNor.App.Pages
{
    public partial class ProviderPage : ContentPage
    {
        public ProviderPage()
        {
            InitializeComponent();
        }
    }
}
