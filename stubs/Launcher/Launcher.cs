/*
 * Stand-in for Android's part in starting the app, and no more: the runtime hands each loaded
 * assembly's Java type registrations to the type manager, then the activity marked as the main
 * launcher is created and its OnCreate run, both on the main thread. The app runs until the input
 * ends, then OnDestroy runs there too.
 * Each input line answers the oldest open dialog, as the user would: "y" accepts, anything else
 * declines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Xamarin.Forms.Platform.Android;

namespace Launcher
{
    public static class Launcher
    {
        static readonly HashSet<Assembly> registered = new HashSet<Assembly>();

        public static Activity Start()
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try { Assembly.LoadFrom(file); }
                catch (BadImageFormatException) { }
            }

            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var assembly in assemblies.Where(registered.Add))
            {
                var registrations = assembly.GetType("Java.Interop.__TypeRegistrations");
                if (registrations != null)
                    registrations.GetMethod("RegisterPackages").Invoke(null, null);
            }

            var main = assemblies.SelectMany(TypesOf).Single(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttributes<ActivityAttribute>().Any(a => a.MainLauncher));
            Activity activity = null;
            Application.SynchronizationContext.Send(_ =>
            {
                activity = (Activity)Activator.CreateInstance(main);
                Run(activity, "OnCreate", new object[] { null });
            }, null);
            return activity;
        }

        public static void Stop(Activity activity)
        {
            Application.SynchronizationContext.Send(_ => Run(activity, "OnDestroy", new object[0]), null);
        }

        static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        static void Run(Activity activity, string lifecycleMethod, object[] args)
        {
            try
            {
                typeof(Activity).GetMethod(lifecycleMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(activity, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Main()
        {
            var activity = Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Xamarin.Forms.Internals.AlertArguments alert;
                if (FormsApplicationActivity.Alerts.TryTake(out alert))
                    alert.SetResult(line.Trim().StartsWith("y", StringComparison.OrdinalIgnoreCase));
            }
            Stop(activity);
        }
    }
}
