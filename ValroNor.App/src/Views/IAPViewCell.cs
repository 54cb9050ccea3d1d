/*
 * Builds a list cell around a two-column grid inside a padded stack. The left column shows the
 * bound name above the bound description, and a fixed 100-unit right column holds a price badge.
 * All content comes from bindings on the cell's context (Name, Description, Price,
 * FormattedPrice), so the cell keeps no state. The badge background comes from Price through
 * PriceBackgroundConverter, while its text shows FormattedPrice.
 */
using Xamarin.Forms;

namespace ValroNor.App.Views
{
    public class IAPViewCell : ViewCell
    {
        public IAPViewCell()
        {
            // Both rows size to their content, and the star column takes whatever width the fixed
            // price column leaves.
            var grid = new Grid
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                MinimumHeightRequest = 100,
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width = new GridLength( 1, GridUnitType.Star ) },
                    new ColumnDefinition{ Width = new GridLength( 100, GridUnitType.Absolute ) }
                },
                RowDefinitions =
                {
                    new RowDefinition{ Height = new GridLength( 1, GridUnitType.Auto ) },
                    new RowDefinition{ Height = new GridLength( 1, GridUnitType.Auto ) }
                }
            };

            var header = new Label
            {
                Font = Font.SystemFontOfSize( NamedSize.Large ),
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            header.SetBinding( Label.TextProperty, new Binding( "Name" ) );
            grid.Children.Add( header, 0, 0 );

            var detail = new Label
            {
                TextColor = Color.FromHex( "#b2b2b2" ),
                Font = Font.SystemFontOfSize( NamedSize.Medium ),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // Lowers the luminosity of the hex colour above by 0.3, so the description draws
            // darker than that value alone.
            detail.TextColor = detail.TextColor.AddLuminosity( -0.3 );
                
            detail.SetBinding( Label.TextProperty, new Binding( "Description" ) );
            grid.Children.Add( detail, 0, 1 );

            var price = new StackLayout
            {
                Padding = new Thickness( 10, 5 ),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // The colour is worked out from the raw Price, not FormattedPrice, so the badge's
            // colour and text can come from different properties.
            price.SetBinding( VisualElement.BackgroundColorProperty, new Binding( "Price", converter: new PriceBackgroundConverter() ) );

            var priceLabel = new Label
            {
                TextColor = Color.White,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            priceLabel.SetBinding( Label.TextProperty, new Binding( "FormattedPrice" ) );

            price.Children.Add( priceLabel );

            grid.Children.Add( price, 1, 1 );
            Grid.SetColumnSpan( price, 1 );
            // Moves the badge up 10 units when drawn only, while layout still reserves its place
            // in the second row.
            price.TranslationY = -10;

            var stack = new StackLayout 
            { 
                Padding = 10
            };

            stack.Children.Add( grid );

            View = stack;
        }
    }
}
