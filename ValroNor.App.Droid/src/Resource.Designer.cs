#pragma warning disable 1591

namespace ValroNor.App.Droid {
	
	
	/// <summary>
	///  Wrapper class for all references to resources in Resources directory
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int icon = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int MedCoin = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int Menu = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ok = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int Splashscreen = 2130837508;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f040037
			public const int axisLayout = 2131099655;
			
			// aapt resource value: 0x7f040032
			public const int chartAreaLayout = 2131099650;
			
			// aapt resource value: 0x7f040031
			public const int chartTitle = 2131099649;
			
			// aapt resource value: 0x7f040036
			public const int dataMarkerLayout = 2131099654;
			
			// aapt resource value: 0x7f040042
			public const int galleryItemImage = 2131099662;
			
			// aapt resource value: 0x7f040043
			public const int galleryItemSelection = 2131099663;
			
			// aapt resource value: 0x7f040033
			public const int gridLineLayout = 2131099651;
			
			// aapt resource value: 0x7f04003c
			public const int iconView = 2131099660;
			
			// aapt resource value: 0x7f04003d
			public const int label = 2131099661;
			
			// aapt resource value: 0x7f040039
			public const int legendHeader = 2131099657;
			
			// aapt resource value: 0x7f04003b
			public const int legendItemsLayout = 2131099659;
			
			// aapt resource value: 0x7f04003a
			public const int legendScrollView = 2131099658;
			
			// aapt resource value: 0x7f040038
			public const int legendViewGroup = 2131099656;
			
			// aapt resource value: 0x7f040030
			public const int rootLayout = 2131099648;
			
			// aapt resource value: 0x7f040035
			public const int seriesLayout = 2131099653;
			
			// aapt resource value: 0x7f040034
			public const int stripLinesLayout = 2131099652;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int chart_layout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int chart_legend = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int chart_legend_item = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int GalleryItem = 2130903043;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f080002
			public const int ApplicationName = 2130968578;
			
			// aapt resource value: 0x7f080001
			public const int Hello = 2130968577;
			
			// aapt resource value: 0x7f080003
			public const int app_name = 2130968579;
			
			// aapt resource value: 0x7f080000
			public const int library_name = 2130968576;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f070000
			public const int AppTheme = 2131034112;
			
			// aapt resource value: 0x7f070001
			public const int Theme_Splash = 2131034113;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public static void UpdateIdValues() {
			global::Xamarin.Forms.Platform.Resource.String.ApplicationName = global::ValroNor.App.Droid.Resource.String.ApplicationName;
			global::Xamarin.Forms.Platform.Resource.String.Hello = global::ValroNor.App.Droid.Resource.String.Hello;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::ValroNor.App.Droid.Resource.String.library_name;
		}
	}
}
#pragma warning restore 1591
