/*
 * Hosts the shared Forms app in a single activity, adds a coin counter to the action bar and
 * routes activity results. StartActivityForResultAsync stores a TaskCompletionSource in
 * paypalTask, and OnActivityResult completes it. Every result is also passed to the billing
 * handler on IAPService's shared connection, which OnDestroy disconnects.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using System;
using System.Threading.Tasks;
using ValroNor.App.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ValroNor.App.Droid
{
	[Activity (Label = "SocialBoost", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MainActivity : FormsApplicationActivity
	{
		internal const int PaypalRequestCode = 1984;

		/// <summary>
		/// Holds only one pending request at a time, and is null when nothing is awaited.
		/// </summary>
		private TaskCompletionSource<Intent> paypalTask;
		private TextView coinsTextView;
		private EventHandler<float> creditsChanged;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			Forms.Init (this, bundle);
			LoadApplication(new App(true));

			CustomizeActionBar ();
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			if (requestCode == PaypalRequestCode)
			{
				if (paypalTask != null)
				{
					paypalTask.SetResult(data);
				}
			}

			// Runs for every request code, including the one handled above, so billing results
			// reach their handler whatever else is pending.
			if (IAPService._serviceConnection != null)
				IAPService._serviceConnection.BillingHandler.HandleActivityResult (requestCode, resultCode, data);
		}

		public async Task<Intent> StartActivityForResultAsync(Intent intent, int requestCode)
		{
			Intent result = null;
			// Only OnActivityResult completes this task, and only for PaypalRequestCode, so a call
			// with a different requestCode leaves the await below pending.
			paypalTask = new TaskCompletionSource<Intent>();

			try
			{
				StartActivityForResult(intent, requestCode);
				result = await paypalTask.Task;
			}
			catch (Exception ex)
			{
				// Failures are logged and the method returns null, so callers must handle a null
				// Intent.
				Android.Util.Log.Debug("StartActivityForResultAsync", "StartActivityForResult() exception: " + ex);
			}

			paypalTask = null;
			return result;
		}

		void CustomizeActionBar ()
		{
			try
			{
				if ( ActionBar == null )
					return;			

				ActionBar.SetIcon(Android.Resource.Color.Transparent);
				Resources.GetIdentifier( "action_bar_title", "id", "android" );
				// The view and its CreditsChanged handler are created only once, so repeated calls
				// add no duplicate subscriptions.
				if (coinsTextView == null)
				{
					coinsTextView = new TextView (this);
					coinsTextView.SetCompoundDrawablesWithIntrinsicBounds (Resource.Drawable.MedCoin,0,0,0);
					coinsTextView.CompoundDrawablePadding = 10;
					coinsTextView.SetTextColor (Android.Graphics.Color.White);
					coinsTextView.TextSize = 14.0f;
					coinsTextView.Gravity = Android.Views.GravityFlags.Center;
					coinsTextView.SetPadding (0,0,15,0);
					App.CreditsChanged += creditsChanged = (s, credits) =>
					{
						if (coinsTextView != null)
							coinsTextView.Text = credits + "";
					};
				}

				// Places the counter at the right edge, centred vertically.
				var lp = new ActionBar.LayoutParams (ActionBar.LayoutParams.WrapContent, ActionBar.LayoutParams.WrapContent, Android.Views.GravityFlags.Right | Android.Views.GravityFlags.CenterVertical);
				ActionBar.SetCustomView (coinsTextView, lp);
				ActionBar.SetDisplayShowCustomEnabled (true);
			}
		 	catch {}
	        }

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			App.CreditsChanged -= creditsChanged;

			try {
				if (IAPService._serviceConnection != null && IAPService._serviceConnection.Connected)
					IAPService._serviceConnection.Disconnect();
				IAPService._serviceConnection.Dispose ();		
			} catch {}
		}
	}
}
