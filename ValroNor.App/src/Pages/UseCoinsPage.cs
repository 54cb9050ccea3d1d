/*
 * Builds the coin-spending screen in code as one vertical stack: the account picture, a cost
 * bubble above a slider, an empty button row and the order button. Every shown value and the order
 * action come from bindings by property name against the page's BindingContext. The slider's
 * Quantity binding is two-way, so dragging writes back to the view model. Each slider change moves
 * the cost bubble over the thumb, fades it in, and fades it out three seconds later unless a newer
 * change arrived meanwhile.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ValroNor.App.ViewModels;
using ValroNor.DTO.Responses;
using Xamarin.Forms;

namespace ValroNor.App.Pages
{
	public class UseCoinsPage : ContentPage
	{
		private double ImageSizeFactor;
		public UseCoinsPage()
		{
			// Scales the picture: 200 * 1.1 * 0.75 = 165 units on iOS and Android, and 200 * 1.2 *
			// 0.75 = 180 on Windows Phone.
			ImageSizeFactor = 0.75;

			#region Outer Container
			var rootContainer = new StackLayout()
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				Padding = new Thickness (0, 10),
			};
			#endregion

			#region Circle Image
			double multiplier = Device.OnPlatform(1.1, 1.1, 1.2);
			var shareImageSize = 200 * multiplier * ImageSizeFactor;
			var shareCircleImage = new Image()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = shareImageSize,
				HeightRequest = shareImageSize,
			};

			// Account picture from viewmodel
			shareCircleImage.SetBinding(Image.SourceProperty, new Binding($"{nameof(UseCoinsViewModel.Account)}.{nameof(InfoResponse.PictureUrl)}"));

			var circleContainer = new StackLayout()
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};
			circleContainer.Children.Add(shareCircleImage);
			rootContainer.Children.Add(circleContainer);
			#endregion

			#region Price Label
			var priceLabelContainer = new StackLayout()
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Padding = new Thickness (20, 0),
				TranslationY = -20 * multiplier,

			};

			rootContainer.Children.Add(priceLabelContainer);
			#endregion

			#region Slider
			var slider = new Slider(1, 100, 1)
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
			};

			// These local range and start values only hold until the binding context supplies Min,
			// Max and Quantity through the bindings below.
			slider.Minimum = 50;

			slider.Maximum = 5000;

			slider.Value = 50;

			slider.SetBinding(Slider.MinimumProperty, new Binding(nameof(UseCoinsViewModel.Min)));
			slider.SetBinding(Slider.MaximumProperty, new Binding(nameof(UseCoinsViewModel.Max)));
			slider.SetBinding(Slider.ValueProperty, new Binding(nameof(UseCoinsViewModel.Quantity), BindingMode.TwoWay));

			// The slider sits inside this container, so while IsBusy is true the slider cannot be
			// dragged.
			priceLabelContainer.SetBinding(StackLayout.IsEnabledProperty, new Binding(nameof(UseCoinsViewModel.IsBusy), converter: new Converters.InverseBooleanConverter()));

			var sliderLabelContainer = new StackLayout()
			{
				Padding = new Thickness (10, 3),
				Orientation = StackOrientation.Horizontal,
				BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
				Opacity = 0,
				HorizontalOptions = LayoutOptions.Start,
				Spacing = 5,
			};

			priceLabelContainer.Children.Add(sliderLabelContainer);
			priceLabelContainer.Children.Add(slider);

			var sliderLabel = new Label()
			{
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				FontSize = 16,
			};

			sliderLabel.SetBinding(Label.TextProperty, new Binding(nameof(UseCoinsViewModel.TotalCost)));

			var medcoinSliderImage = new Image()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 20,
				HeightRequest = 20,
				Source = "MedCoin.png",
			};

			sliderLabelContainer.Children.Add(medcoinSliderImage);
			sliderLabelContainer.Children.Add(sliderLabel);

			// Shared by every run of the handler below, so each run can tell whether a later
			// change followed it.
			int latestChanged = 0;
			slider.ValueChanged += async (s, e) =>
			{
				int currentChanged = latestChanged;
				++latestChanged;

				// Places the bubble at the fraction Value/Maximum along the slider. For example,
				// with width 300, bubble width 60, X 20 and Value 2500 of 5000: (300 - 30) * 0.5 +
				// 20 - 30 - 10 = 115.
				sliderLabelContainer.TranslationX = (slider.Width - sliderLabelContainer.Width / 2) * slider.Value / slider.Maximum + slider.X - sliderLabelContainer.Width / 2 - 10;
				await sliderLabelContainer.FadeTo(1, 50);
				await Task.Delay(3000);
				// Only the latest change hides the bubble. For two changes, the first captures 0
				// and the second captures 1, leaving the counter at 2. After the delay, 2 - 0 is
				// not 1, so the first skips the fade, while 2 - 1 = 1, so the second fades the
				// bubble out.
				if (latestChanged - currentChanged == 1)
					await sliderLabelContainer.FadeTo(0, 100);
			};
			#endregion

			#region Buttons
			var buttonContainer = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Center,
				Spacing = Device.OnPlatform<int>(80, 80, 120),
				Padding = 0,
			};

			rootContainer.Children.Add(buttonContainer);
			#endregion

			#region Order Button
			var orderButton = new Button()
			{
				VerticalOptions = LayoutOptions.End,
				BackgroundColor = Device.OnPlatform<Color>(Color.FromHex("#f83550"), Color.FromHex("#f83550"), Color.Transparent),
				BorderColor = Color.FromHex(Device.OnPlatform<string>("#f83550", "#f83550", "#ff004e")),
				TextColor = Color.White,
				FontSize = 16,
				BorderRadius = 10,
			};

			orderButton.SetBinding(Button.TextProperty, new Binding(nameof(UseCoinsViewModel.OrderButtonText)));

			orderButton.SetBinding(Button.CommandProperty, new Binding(nameof(UseCoinsViewModel.PassOrder)));
			#endregion
			var horizontalPadding = Device.OnPlatform<int>(40, 40, 20);
			// Wraps the button in a ContentView, because Button has no padding. This gives 40 side
			// units on iOS and Android, 20 on Windows Phone, and 30 above.
			rootContainer.Children.Add(new ContentView() { Padding = new Thickness(horizontalPadding, 30, horizontalPadding, 0), Content = orderButton });

			this.SetBinding(Page.TitleProperty, new Binding("Title"));

			this.Content = rootContainer;
		}
	}
}
