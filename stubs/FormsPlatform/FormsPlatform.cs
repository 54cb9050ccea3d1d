/*
 * Stand-in for Xamarin.Forms' Android platform: the members the Android head calls. Init gives
 * the real Xamarin.Forms its platform services headless, the device's main thread running what is
 * invoked on the main thread and the timers' callbacks; LoadApplication shows the app's main page
 * without drawing it: the pages on screen are platform-enabled, Appearing is raised on the page
 * on screen at launch, once OnCreate has returned, and after each push and pop, and each
 * DisplayAlert dialog is written to the log and left open in Alerts until someone acting as the
 * user answers it.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Log = Android.Util.Log;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new PlatformServices();
            Device.Info = new HeadlessDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class PlatformServices : IPlatformServices
        {
            static readonly SynchronizationContext MainThread = global::Android.App.Application.SynchronizationContext;

            public bool IsInvokeRequired
            {
                get { return SynchronizationContext.Current != MainThread; }
            }

            /// <summary>
            /// This stub always gives Unspecified, while Xamarin.Forms on Android reads the
            /// system's night-mode setting.
            /// </summary>
            public OSAppTheme RequestedTheme
            {
                get { return OSAppTheme.Unspecified; }
            }

            public string RuntimePlatform
            {
                get { return Device.Android; }
            }

            public void BeginInvokeOnMainThread(Action action)
            {
                MainThread.Post(_ => action(), null);
            }

            public Ticker CreateTicker()
            {
                return new TimerTicker();
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                return GetMD5Hash(input);
            }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }

            /// <summary>
            /// Every named size gives 14 in this stub, unlike Xamarin.Forms on Android, which gives
            /// each NamedSize its own font size.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                return 14;
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            /// <summary>
            /// No request is made: every URI gives an empty stream here, where Xamarin.Forms
            /// downloads the resource.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                return Task.FromResult(Stream.Null);
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                return new EmptyStorage();
            }

            /// <summary>
            /// This stub only logs the URI, while Xamarin.Forms on Android starts an activity to
            /// open it.
            /// </summary>
            public void OpenUriAction(Uri uri)
            {
                Log.Info("Forms", "Open " + uri);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Task.Delay(interval).ContinueWith(_ => BeginInvokeOnMainThread(() =>
                {
                    if (callback())
                        StartTimer(interval, callback);
                }));
            }

            public void QuitApplication()
            {
            }

            /// <summary>
            /// Every view measures as zero size here, since no native control exists for
            /// Xamarin.Forms to measure.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                return new SizeRequest(Size.Zero);
            }
        }

        /// <summary>
        /// The image cache's storage: it holds nothing, since nothing is drawn.
        /// </summary>
        class EmptyStorage : IIsolatedStorageFile
        {
            public Task CreateDirectoryAsync(string path)
            {
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path)
            {
                return Task.FromResult(false);
            }

            public Task<bool> GetFileExistsAsync(string path)
            {
                return Task.FromResult(false);
            }

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path)
            {
                return Task.FromResult(DateTimeOffset.MinValue);
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
            {
                return Task.FromResult(Stream.Null);
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                return Task.FromResult(Stream.Null);
            }
        }

        class TimerTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer()
            {
                // A thread-pool timer signals every 16 ms with a fixed 16 ms step, in place of
                // Android's frame-driven animator.
                timer = new Timer(_ => SendSignals(16), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        class HeadlessDeviceInfo : DeviceInfo
        {
            /// <summary>
            /// This stub gives fixed sizes rather than the display's metrics, which Xamarin.Forms
            /// reads from the device.
            /// </summary>
            public override Size PixelScreenSize
            {
                get { return new Size(1080, 1920); }
            }

            public override Size ScaledScreenSize
            {
                get { return new Size(360, 640); }
            }

            public override double ScalingFactor
            {
                get { return 3; }
            }
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        /// <summary>
        /// The dialogs on screen, oldest first, each waiting for its answer (SetResult).
        /// </summary>
        public static readonly BlockingCollection<AlertArguments> Alerts = new BlockingCollection<AlertArguments>();

        protected void LoadApplication(Application application)
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
            {
                Log.Info("Alert", args.Title + ": " + args.Message + " [" + string.Join(" | ", new[] { args.Accept, args.Cancel }.Where(b => b != null)) + "]");
                Alerts.Add(args);
            });

            var main = application.MainPage;
            main.IsPlatformEnabled = true;

            var master = main as MasterDetailPage;
            var navigation = (master != null ? master.Detail : main) as NavigationPage;
            // The pages appear once they are on the window, after OnCreate has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                main.SendAppearing();
                navigation?.SendAppearing();
            });
            if (navigation == null)
                return;

            navigation.IsPlatformEnabled = true;
            navigation.CurrentPage.IsPlatformEnabled = true;
            navigation.Pushed += (s, e) =>
            {
                var stack = navigation.Navigation.NavigationStack;
                stack[stack.Count - 2].SendDisappearing();
                e.Page.IsPlatformEnabled = true;
                e.Page.SendAppearing();
            };
            navigation.Popped += (s, e) =>
            {
                e.Page.SendDisappearing();
                navigation.CurrentPage.SendAppearing();
            };
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            base.OnDestroy();
        }
    }
}

namespace Xamarin.Forms.Platform
{
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
