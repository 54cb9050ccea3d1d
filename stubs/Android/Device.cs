/*
 * Stand-in for the Android device side of Mono.Android: the members the app's Android head calls.
 * A plain device that draws nothing and writes what it does to the log (standard output). Its
 * manifest is the app's Properties/AndroidManifest.xml copied beside the program; settings live in
 * the device's storage, the folder named by ANDROID_DATA (default: android-data under the user's
 * local data). A market link finds no store, as on a device without one; other links open. The
 * screens started for a result answer through OnActivityResult on the main thread, canceled with
 * no data unless a test sets ExternalScreen. The main thread runs posted work one at a time, in
 * order, and awaits begun on it resume on it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>
        /// How a screen started for a result answers: canceled with no data unless a test says
        /// otherwise.
        /// </summary>
        public static Func<Intent, Tuple<Result, Intent>> ExternalScreen = intent => Tuple.Create(Result.Canceled, (Intent)null);

        public Activity()
        {
            ActionBar = new ActionBar();
        }

        protected Activity(IntPtr javaReference, Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ActionBar ActionBar { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Log.Info("ActivityManager", "Created " + GetType().FullName);
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected virtual void OnDestroy()
        {
            Log.Info("ActivityManager", "Destroyed " + GetType().FullName);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Log.Info("ActivityManager", "START for result " + requestCode + ": " + intent);
            var answer = ExternalScreen(intent);
            Application.SynchronizationContext.Post(_ => OnActivityResult(requestCode, answer.Item1, answer.Item2), null);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The main thread's context.
        /// </summary>
        public static SynchronizationContext SynchronizationContext { get; } = new MainThread();
    }

    /// <summary>
    /// The main thread: Post queues work for it, Send runs work on it and waits for it.
    /// </summary>
    sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;

        public MainThread()
        {
            thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var work in queue.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == thread)
            {
                d(state);
                return;
            }

            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { d(state); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            error?.Throw();
        }
    }

    public abstract class Service : Context
    {
        protected Service(IntPtr javaReference, Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public class ActionBar
    {
        public View CustomView { get; private set; }

        /// <summary>
        /// SetIcon and SetDisplayShowCustomEnabled do nothing in this stub, and the stored custom
        /// view is never drawn; Android applies the icon and shows or hides the custom view.
        /// </summary>
        public void SetIcon(int resId)
        {
        }

        public void SetCustomView(View view, LayoutParams layoutParams)
        {
            CustomView = view;
        }

        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
        }

        public class LayoutParams
        {
            public const int WrapContent = -2;

            public LayoutParams(int width, int height, GravityFlags gravity)
            {
            }
        }
    }
}

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message)
            : base(message)
        {
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public class Context : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly Lazy<XElement> manifest = new Lazy<XElement>(() => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root);

        public Context()
        {
        }

        protected Context(IntPtr javaReference, Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal static XElement Manifest
        {
            get { return manifest.Value; }
        }

        public string PackageName
        {
            get { return (string)Manifest.Attribute("package"); }
        }

        public Context ApplicationContext
        {
            // Gives back this same context in this stub; Android gives the context of the whole
            // application, whichever context it is asked from.
            get { return this; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public Res.Resources Resources
        {
            get { return new Res.Resources(); }
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var folder = Environment.GetEnvironmentVariable("ANDROID_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "android-data");
            return new SharedPreferences(Path.Combine(folder, PackageName, "shared_prefs", name + ".txt"));
        }

        /// <summary>
        /// A market link finds no store on this device; any other link opens.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            if (intent.Data != null && intent.Data.Scheme == "market")
            {
                Log.Info("ActivityManager", "No activity found to handle " + intent);
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            Log.Info("ActivityManager", "START " + intent);
        }
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        readonly string component;

        public Intent(string action, Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// This stub ignores packageContext and keeps only the class name, for logging; Android
        /// also records the package in the intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            component = type.FullName;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }
        public Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as string : null;
        }

        public IParcelable GetParcelableExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as IParcelable : null;
        }

        public override string ToString()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
                + (component != null ? "cmp=" + component + " " : "") + "}";
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewDocument = 524288,
        MultipleTask = 134217728,
        NoHistory = 1073741824
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    /// <summary>
    /// A settings file of the device's storage, one "key=value" a line.
    /// </summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, string> values;

        public SharedPreferences(string path)
        {
            this.path = path;
            values = File.Exists(path)
                ? File.ReadAllLines(path).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        public string GetString(string key, string defValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defValue;
        }

        /// <summary>
        /// Edit returns the preferences object itself, so a PutString is seen by GetString before
        /// Commit; on Android, edits stay in the editor until committed or applied.
        /// </summary>
        public ISharedPreferencesEditor Edit()
        {
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            values[key] = value;
            return this;
        }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
            return true;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum PackageInfoFlags
    {
        None = 0
    }

    public class PackageInfo
    {
        public string VersionName { get; set; }
    }

    public class PackageManager
    {
        /// <summary>
        /// The installed package is the app of the manifest; any other name is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Context.Manifest;
            // A package that is not installed throws InvalidOperationException here; Android
            // throws PackageManager.NameNotFoundException.
            if (packageName != (string)manifest.Attribute("package"))
                throw new InvalidOperationException("Package not installed: " + packageName);
            return new PackageInfo { VersionName = (string)manifest.Attribute(Context.AndroidNs + "versionName") };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // Always 0 in this stub; Android returns the resource's id and gives 0 only when no
            // such resource exists.
            return 0;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IParcelable : Runtime.IJavaObject
    {
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly System.Uri uri;

        Uri(string uriString)
        {
            // System.Uri throws UriFormatException on text it cannot read, such as a relative
            // path; Android's Uri.parse does not check the text and does not throw for it.
            uri = new System.Uri(uriString);
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public string Scheme
        {
            get { return uri.Scheme; }
        }

        public override string ToString()
        {
            return uri.OriginalString;
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        Right = 5,
        CenterVertical = 16,
        Center = 17
    }

    public class View : Java.Lang.Object
    {
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Content.Context context)
        {
        }

        public string Text { get; set; }
        public float TextSize { get; set; }
        public GravityFlags Gravity { get; set; }
        public int CompoundDrawablePadding { get; set; }

        /// <summary>
        /// The colour, padding and drawable setters do nothing in this stub, so a TextView keeps
        /// none of them; on Android they change how the text is drawn.
        /// </summary>
        public void SetTextColor(Graphics.Color color)
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color White
        {
            get { return new Color(-1); }
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static void Debug(string tag, string msg)
        {
            Write("D", tag, msg);
        }

        public static void Info(string tag, string msg)
        {
            Write("I", tag, msg);
        }

        static void Write(string level, string tag, string msg)
        {
            Console.WriteLine(level + "/" + tag + ": " + msg);
        }
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
