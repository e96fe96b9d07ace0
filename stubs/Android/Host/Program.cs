/*
 * Stands in for the phone running the app: Android's launcher and main (UI) thread, and the screen.
 * It reads AndroidManifest.xml for the launcher activity, creates that activity and runs its
 * OnCreate, OnStart and OnResume on one UI thread, whose SynchronizationContext runs the posted
 * work (async continuations, BeginInvokeOnMainThread, timers) between inputs. The screen
 * (Screen.cs) is printed after each input and whenever it changes.
 *
 * Usage: Host [--home DIR]   (DIR, or $HOME, holds Documents/, the app's Personal folder)
 * Input, one command a line, from a terminal or a pipe (a pipe's next line waits until the
 * screen has settled): see Screen.Help.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Threading;
using System.Xml.Linq;
using Android.App;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var homeAt = Array.IndexOf(args, "--home");
            if (homeAt >= 0 && homeAt + 1 < args.Length)
                Environment.SetEnvironmentVariable("HOME", Path.GetFullPath(args[homeAt + 1]));
            Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? ".", "Documents"));

            var ui = new UiThread();
            SynchronizationContext.SetSynchronizationContext(ui);
            var screen = new Screen();
            ui.Post(_ => screen.Show(Launch()), null);
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (Console.IsInputRedirected)
                        screen.WaitUntilSettled();
                    ui.Send(command => screen.Run((string)command), line);
                }
                screen.WaitUntilSettled();
                ui.Post(_ => screen.Run("quit"), null);
            }) { IsBackground = true }.Start();
            return ui.Run(() => screen.Refresh(false));
        }

        /// <summary>Starts the activity the manifest names as the launcher, as Android does.</summary>
        private static Activity Launch()
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml"));
            var name = manifest.Descendants("activity")
                .First(a => a.Descendants("category").Any(c => (string)c.Attribute(android + "name") == "android.intent.category.LAUNCHER"))
                .Attribute(android + "name").Value;
            var type = Directory.GetFiles(AppContext.BaseDirectory, "*.dll").Where(BuiltForAndroid).Select(Assembly.LoadFrom).SelectMany(a => a.GetTypes())
                .First(t => t.IsDefined(typeof(ActivityAttribute)) && t.Namespace.ToLowerInvariant() + "." + t.Name == name);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            return activity;
        }

        /// <summary>Whether an assembly was built against the Android stand-in: the app's code is among those.</summary>
        private static bool BuiltForAndroid(string path)
        {
            using var reader = new PEReader(File.OpenRead(path));
            if (!reader.HasMetadata)
                return false;
            var metadata = reader.GetMetadataReader();
            return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == typeof(Activity).Assembly.GetName().Name);
        }
    }

    /// <summary>The UI thread's message queue: posted work runs in order on the thread that calls Run.</summary>
    internal class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback Work, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();

        public override void Post(SendOrPostCallback d, object state) => _queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Current == this)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(s => { try { d(s); } finally { done.Set(); } }, state);
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the queue; when it is empty, and at least every 200 ms, calls idle. An uncaught exception stops the app, as on a phone.</summary>
        public int Run(Action idle)
        {
            while (true)
            {
                try
                {
                    if (_queue.TryTake(out var item, 200))
                    {
                        item.Work(item.State);
                        if (_queue.Count > 0)
                            continue;
                    }
                    idle();
                }
                catch (QuitException)
                {
                    return 0;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"The app has stopped: {e}");
                    return 1;
                }
            }
        }
    }

    internal class QuitException : Exception
    {
    }
}
