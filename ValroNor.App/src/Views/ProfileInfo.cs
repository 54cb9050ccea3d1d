/*
 * Shows an account's profile picture, centered above its display name, and refreshes both whenever
 * the bindable Profile property changes.
 */
using Xamarin.Forms;
using ValroNor.DTO.Responses;

namespace ValroNor.App.Views
{
	public class ProfileInfo: StackLayout
	{
        Image profilePic;
        Label username;

        /// <summary>
        /// Bindable so a page can bind an InfoResponse to it. The default is null, which shows
        /// nothing.
        /// </summary>
        public static readonly BindableProperty ProfileProperty = BindableProperty.Create<ProfileInfo, InfoResponse>(p => p.Profile, default(InfoResponse));

        public InfoResponse Profile
        {
            get { return (InfoResponse)GetValue(ProfileProperty); }
            set { SetValue(ProfileProperty, value); }
        }

        public ProfileInfo()
		{
            Padding = new Thickness(0, 10, 0, 0);
            Spacing = 20;

            profilePic = new Image
			{
				WidthRequest = 150,
				HeightRequest = 150,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.Center,
			};

            username = new Label
            {
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
            };

            Children.Add(profilePic);
            Children.Add(username);
        }

        protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

			// Only Profile changes touch the child views. A null profile clears both the picture
			// and the name.
			if (propertyName == ProfileProperty.PropertyName)
			{
				if (Profile == null)
				{
					profilePic.Source = null;
					username.Text = null;
				}
				else
				{
					profilePic.Source = Profile.PictureUrl;
					username.Text = Profile.DisplayName;
                }
			}
		}
	}
}
