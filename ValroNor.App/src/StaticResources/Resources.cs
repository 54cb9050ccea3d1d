using Xamarin.Forms;

namespace ValroNor.App.StaticResources
{
    public static class Resources
    {
        public static readonly double FontSize12 = Device.OnPlatform(12, 12, 18);

        public static readonly double FontSize14 = Device.OnPlatform(14, 14, 20);

        public static readonly double FontSize16 = Device.OnPlatform(16, 16, 22);

        public static readonly double FontSize18 = Device.OnPlatform(18, 18, 24);

        public static readonly double FontSize20 = Device.OnPlatform(20, 20, 26);

        public static readonly double FontSize22 = Device.OnPlatform(22, 22, 28);

        public static readonly double PreviewImageSize = Device.OnPlatform(140, 140, 200);

        public static readonly double SmallPreviewImageSize = Device.OnPlatform(70, 70, 100);

        public static readonly double InfoPanelHeight = Device.OnPlatform(60, 60, 70);

        public static readonly Thickness ListViewItemPadding = Device.OnPlatform(new Thickness(5), new Thickness(5),
                                                                                 new Thickness(10, 20));

        public static readonly LayoutOptions ActivityIndicatorLayoutOptions = Device.OnPlatform(LayoutOptions.Center,
                                                                                                LayoutOptions.Center,
                                                                                                LayoutOptions.Fill);

        public static readonly int ListViewItemRowHeight = Device.OnPlatform(60, 60, 90);
    }
}
