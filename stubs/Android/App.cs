// Stand-in for Android.App: activities, the application context, dialogs and notifications,
// doing the host's part on StandIn.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        View content;

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public string Title
        {
            // The Label is returned as written, so "@string/app_name" stays that text here, while
            // Android resolves such a reference to the string resource.
            get { return GetType().GetCustomAttribute<ActivityAttribute>()?.Label; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        /// <summary>
        /// Runs only OnCreate, with a null bundle, then OnResume; Android also calls OnStart
        /// between them, which this stub lacks.
        /// </summary>
        internal void Create()
        {
            OnCreate(null);
            OnResume();
        }

        public void SetContentView(int layoutResID)
        {
            content = Host.Inflate(this, layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return content?.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            Device.RunUi(action);
        }

        public void Finish()
        {
            // Removes the activity from the stack and logs it without calling OnPause, OnStop or
            // OnDestroy, which Android runs after finish().
            lock (Device.Ui)
            {
                if (Device.Stack.Remove(this))
                {
                    Device.Write("finish " + GetType().FullName);
                }
            }
        }

        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            string enter = Host.Name(enterAnim, "Animation");
            string exit = Host.Name(exitAnim, "Animation");
            Host.ResourceFile("anim", enter, ".xml");
            Host.ResourceFile("anim", exit, ".xml");
            Device.Write("transition: " + enter + " " + exit);
        }
    }

    public class AlertDialog : Java.Lang.Object
    {
        readonly List<(string text, EventHandler<DialogClickEventArgs> handler)> buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        public string Title { get; private set; }
        public string Message { get; private set; }
        public View View { get; private set; }

        /// <summary>The user taps the button with this text.</summary>
        public void Click(string buttonText)
        {
            var button = buttons.First(b => b.text == buttonText);
            Device.RunUi(() => button.handler?.Invoke(this, new DialogClickEventArgs()));
        }

        public class Builder
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add((text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                // Negative buttons join the same list as positive ones, so a second call adds
                // another button where Android replaces the earlier one.
                dialog.buttons.Add((text, handler));
                return this;
            }

            public AlertDialog Show()
            {
                lock (Device.Ui)
                {
                    Device.Write("dialog: " + dialog.Title + " | " + dialog.Message + " | " + string.Join(", ", dialog.buttons.Select(b => b.text)));
                    Device.Dialog = dialog;
                }
                return dialog;
            }
        }
    }

    public enum NotificationImportance
    {
        High = 4
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The importance is dropped here; Android keeps it on the channel.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationVisibility LockscreenVisibility { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;

        public string ChannelId { get; internal set; }
        public int Icon { get; internal set; }
        public int Color { get; internal set; }
        public Android.Graphics.Bitmap LargeIcon { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (Device.Ui)
            {
                Device.Channels[channel.Id] = channel;
            }
        }

        public void Notify(int id, Notification notification)
        {
            lock (Device.Ui)
            {
                Device.Notifications[id] = notification;
                Device.Write("notify " + id + ": " + notification.Title + " | " + notification.Text);
            }
        }

        public void Cancel(int id)
        {
            lock (Device.Ui)
            {
                Device.Notifications.Remove(id);
                Device.Write("cancel " + id);
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 67108864
    }

    public class PendingIntent : Java.Lang.Object
    {
        Context context;
        Intent intent;

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent { context = context, intent = intent };
        }

        /// <summary>What tapping the notification does.</summary>
        public void Send()
        {
            context.StartActivity(intent);
        }
    }
}
