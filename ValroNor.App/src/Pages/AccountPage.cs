/*
 * Builds an account page in code: a row of date-range controls, a follower chart with a "not
 * enough data" note laid over it, a boost button and an orders list, all stacked inside a scroll
 * view. Every changing value comes from bindings to an AccountViewModel, so the page works only
 * when its BindingContext is that view model. The page holds no data of its own: OnAppearing asks
 * the view model to load, and the bindings then update the chart, note, button and list. The date
 * pickers write StartDate and EndDate back two-way, and Refresh is disabled while IsBusy is true.
 */
using System;
using Syncfusion.SfChart.XForms;
using ValroNor.App.Converters;
using ValroNor.App.ViewModels;
using Xamarin.Forms;

namespace ValroNor.App.Pages
{
    public class AccountPage : ContentPage
    {
        private readonly double sizeFactor;
        private readonly double fontUserNameSize;
        private readonly double fontCountSize;
        private readonly double fontTitleSize;

        public AccountPage()
        {
            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
            // only Windows Phone scales up by 1.2; for example, its title font becomes 16 * 1.2 =
            // 19.2.
            sizeFactor = Device.OnPlatform(1.0, 1.0, 1.2);
            fontTitleSize = Device.OnPlatform(16, 16, 16) * sizeFactor;
            fontCountSize = Device.OnPlatform(22, 22, 16) * sizeFactor;
            fontUserNameSize = Device.OnPlatform(18, 18, 20) * sizeFactor;

            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Padding = 10,
                Spacing = 10
            };

            var notEnoughDataLabel = new Label
            {
                FontSize = fontTitleSize*0.9,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                XAlign = TextAlignment.Center
            };
            notEnoughDataLabel.SetBinding<AccountViewModel>(VisualElement.IsVisibleProperty, x => x.NotEnoughData);
            notEnoughDataLabel.SetBinding<AccountViewModel>(Label.TextProperty, x=> x.NotEnoughDataText);

            // Both children share the grid's single cell, and the label is added after the chart,
            // so the note is drawn on top of the chart instead of taking space below it.
            var panel = new Grid();
            panel.Children.Add(GetChartControl());
            panel.Children.Add(notEnoughDataLabel);

            layout.Children.Add(GetControlsGrid());
            layout.Children.Add(panel);
            layout.Children.Add(new ContentView { HeightRequest = 10 });
            layout.Children.Add(GetBoostPanel());
            layout.Children.Add(GetOrdersPanel());

            Content = new ScrollView { Content = layout};
        }

        private View GetOrdersPanel()
        {
            var layout = new StackLayout{ Padding = new Thickness(0, 10, 0, 0) };
            // The whole panel, including its header, is hidden while HasOrders is false.
            layout.SetBinding<AccountViewModel>(VisualElement.IsVisibleProperty, x=> x.HasOrders);

            var ordersList = new ListView();
            // This binding is resolved against each order item, not the view model, and the
            // converter turns the item's Status into the colour of the detail text.
            var statusBinding = new Binding("Status");
            statusBinding.Converter = new StatusColorConverter();

            // Each row is a TextCell that shows an order's ProductName, with StatusName as its
            // detail line.
            ordersList.ItemTemplate = new DataTemplate(typeof(TextCell));
            ordersList.ItemTemplate.SetBinding(TextCell.TextProperty, "ProductName");
            ordersList.ItemTemplate.SetBinding(TextCell.DetailProperty, "StatusName");
            ordersList.ItemTemplate.SetBinding(TextCell.DetailColorProperty, statusBinding);
            ordersList.SetBinding<AccountViewModel>(ItemsView<Cell>.ItemsSourceProperty, x=> x.Orders);

            layout.Children.Add(new Label {Text = "Orders", FontAttributes = FontAttributes.Bold});
            layout.Children.Add(ordersList);

            return layout;
        }

        private View GetBoostPanel()
        {
            Button btn = new Button();
            btn.SetBinding<AccountViewModel>(Button.TextProperty, x=> x.BoostButtonTitle);
            btn.SetBinding<AccountViewModel>(Button.CommandProperty, x => x.GotoUseCoinsPage);
            // CanOrder gates the button, so the command cannot be run while the view model
            // disallows ordering.
            btn.SetBinding<AccountViewModel>(Button.IsEnabledProperty, x=> x.CanOrder);

            return btn;
        }

        private View GetControlsGrid()
        {
            Grid grid = new Grid();
            grid.RowSpacing = 0;

            // Row 0 holds the "From:" and "To:" labels and row 1 holds the pickers, both sized to
            // their content; columns share the width equally.
            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var fromLabel = new Label {Text = "From:"};
            var fromDate = new DatePicker{VerticalOptions = LayoutOptions.Center, TranslationY = -2};
            fromDate.SetBinding<AccountViewModel>(DatePicker.DateProperty, x => x.StartDate, BindingMode.TwoWay);

            // MaximumDate is taken once, when the page is built, so it does not move forward while
            // the page stays alive.
            var toDate = new DatePicker{VerticalOptions = LayoutOptions.Center, TranslationY = -2, MaximumDate = DateTime.Now};
            var toLabel = new Label { Text = "To:" };
            toDate.SetBinding<AccountViewModel>(DatePicker.DateProperty, x => x.EndDate, BindingMode.TwoWay);

            var refreshBtn = new Button {Text = " Refresh ", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.End};
            refreshBtn.SetBinding<AccountViewModel>(Button.CommandProperty, x=> x.Refresh);
            // InverseBooleanConverter turns IsBusy into the enabled state, so Refresh cannot be
            // tapped again until the current load finishes.
            refreshBtn.SetBinding<AccountViewModel>(VisualElement.IsEnabledProperty, x=> x.IsBusy, BindingMode.Default, new InverseBooleanConverter());

            Grid.SetRow(fromDate, 1);
            Grid.SetRow(toDate, 1);
            Grid.SetColumn(toDate, 1);

            // Spanning both rows in the third column centres the button against the labels and
            // pickers together.
            Grid.SetColumn(refreshBtn, 2);
            Grid.SetRowSpan(refreshBtn, 2);

            Grid.SetColumn(toLabel, 1);

            grid.Children.Add(fromDate);
            grid.Children.Add(toDate);
            grid.Children.Add(refreshBtn);
            grid.Children.Add(fromLabel);
            grid.Children.Add(toLabel);
            // The page title is bound by path name to the same BindingContext, even though this
            // method otherwise only builds the grid.
            this.SetBinding(TitleProperty, "Title");

            return grid;
        }

        private View GetInfoPanel()
        {
            var content = new ContentView();

            return content;
        }

        private View GetChartControl()
        {
            var chart = new SfChart
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HeightRequest = 200,
                BackgroundColor = Color.Transparent,
                ColorModel = new ChartColorModel { Palette = ChartColorPalette.Pastel},
                TranslationX = -5
            };

            // Lets the user zoom and pan the chart when the chosen range holds many points.
            chart.ChartBehaviors.Add(new ChartZoomPanBehavior());

            // LabelFormat "dd/M" pads the day but not the month, so the 5th of March shows as
            // 05/3.
            var xAxis = new DateTimeAxis
            {
                LabelStyle = new ChartAxisLabelStyle { TextColor = Color.FromHex("#ffc600"), Font = Font.BoldSystemFontOfSize(18), LabelFormat = "dd/M" },
                AxisLineStyle = new ChartLineStyle { StrokeColor = Color.White }
            };

            chart.PrimaryAxis = xAxis;

            var yAxis = new NumericalAxis
            {
                LabelStyle = new ChartAxisLabelStyle { TextColor = Color.FromHex("#70dcdb"), Font = Font.BoldSystemFontOfSize(22) },
                AxisLineStyle = new ChartLineStyle { StrokeColor = Color.White }
            };

            chart.SecondaryAxis = yAxis;

            var fastLineSeries = new FastLineSeries
            {
                StrokeWidth = 5,
                Color = Color.FromHex("#ebfe02"),

                DataMarker = new ChartDataMarker
                {
                    MarkerType = DataMarkerType.Ellipse,
                    ShowLabel = false,
                    ShowMarker = true,
                    MarkerWidth = 12,
                    MarkerHeight = 12,
                    MarkerColor = Color.FromHex("#2b2b2b"),
                    MarkerBorderColor = Color.FromHex("#a6f60d"),
                    MarkerBorderWidth = 3.0,
                }
            };
            // The series takes its points from the view model's Data collection, plotted against
            // the date axis.
            fastLineSeries.SetBinding<AccountViewModel>(ChartSeries.ItemsSourceProperty, x => x.Data);

            chart.Series.Add(fastLineSeries);
            // Opacity follows NotEnoughData through a BooleanToOpacityConverter built with 0.15,
            // so the chart's look changes whenever the overlaid note's visibility does.
            chart.SetBinding<AccountViewModel>(OpacityProperty, x => x.NotEnoughData, converter: new BooleanToOpacityConverter(0.15));

            return chart;
        }

        /// <summary>
        /// Runs every time the page appears, so returning to it reloads the data; the base call
        /// comes first so the platform's own appearing handling runs before the load.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // If the BindingContext is not an AccountViewModel, the cast gives null and nothing is
            // loaded.
            var vm = BindingContext as AccountViewModel;
            if (vm!=null)
                await vm.LoadData();
        }
    }
}
