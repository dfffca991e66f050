// Stand-in for the phone that hosts the app: its storage, its settings, what its screen shows and
// what the host keeps. These are the stand-in's own controls, not Android API.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;

namespace StandIn
{
    public static class Device
    {
        /// <summary>The one lock that all UI work shares.</summary>
        internal static readonly object Ui = new object();
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly HashSet<string> Granted = new HashSet<string>();
        internal static readonly Dictionary<string, Dictionary<string, string>> Preferences = new Dictionary<string, Dictionary<string, string>>();
        static string token;

        /// <summary>The device's storage; external storage is Root/sdcard.</summary>
        public static string Root { get; private set; }
        public static int SdkInt;
        /// <summary>Settings.Secure's android_id.</summary>
        public static string AndroidId;
        public static List<string> InstalledPackages;
        public static bool PlayServicesAvailable;
        /// <summary>true: the user grants what is asked; false: denies it.</summary>
        public static bool AnswerPermissions;
        /// <summary>What the user sees or the host does, a line each.</summary>
        public static readonly ConcurrentQueue<string> Screen = new ConcurrentQueue<string>();
        /// <summary>The last dialog shown.</summary>
        public static AlertDialog Dialog { get; internal set; }
        /// <summary>The rows of the media store.</summary>
        public static readonly List<ContentValues> Media = new List<ContentValues>();
        public static readonly Dictionary<int, Notification> Notifications = new Dictionary<int, Notification>();
        public static readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();

        /// <summary>The activity on top.</summary>
        public static Activity Foreground
        {
            get { lock (Ui) return Stack.LastOrDefault(); }
        }

        internal static string Token
        {
            get { lock (Ui) return token ??= Guid.NewGuid().ToString("N"); }
        }

        static Device()
        {
            Reset();
        }

        /// <summary>A new device: fresh storage, default settings, nothing shown or kept.</summary>
        public static void Reset()
        {
            lock (Ui)
            {
                if (Root != null && Directory.Exists(Root))
                {
                    Directory.Delete(Root, true);
                }
                Root = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(Root, "sdcard", "Android", "data"));
                Directory.CreateDirectory(Host.DataDir);
                SdkInt = 33;
                AndroidId = Guid.NewGuid().ToString("N").Substring(0, 16);
                InstalledPackages = new List<string>();
                PlayServicesAvailable = true;
                AnswerPermissions = true;
                Screen.Clear();
                Dialog = null;
                Stack.Clear();
                Granted.Clear();
                Preferences.Clear();
                Media.Clear();
                Notifications.Clear();
                Channels.Clear();
                token = null;
            }
        }

        /// <summary>What the launcher does: starts the activity with a fresh Intent.</summary>
        public static void Launch(Type activity)
        {
            Application.Context.StartActivity(new Intent(Application.Context, activity));
        }

        internal static void Write(string line)
        {
            Screen.Enqueue(line);
        }

        /// <summary>
        /// Runs UI work under the UI lock, with the UI thread's queue as its synchronization
        /// context, so that what it starts asynchronously posts back in order.
        /// </summary>
        internal static void RunUi(Action action)
        {
            lock (Ui)
            {
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(Looper.Main);
                try
                {
                    action();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }
    }

    /// <summary>The UI thread's message queue: posts run one after another, in order, as UI work.</summary>
    sealed class Looper : SynchronizationContext
    {
        internal static readonly Looper Main = new Looper();
        readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new BlockingCollection<(SendOrPostCallback, object)>();

        Looper()
        {
            new Thread(() =>
            {
                foreach (var post in queue.GetConsumingEnumerable())
                {
                    Device.RunUi(() => post.callback(post.state));
                }
            }) { IsBackground = true }.Start();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add((d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Device.RunUi(() => d(state));
        }
    }
}
