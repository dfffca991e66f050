// Stand-in for Android.Content: contexts, intents, the content resolver and preferences, doing
// the host's part on StandIn.Device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using StandIn;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        public string PackageName
        {
            get { return Host.Package; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public ApplicationInfo ApplicationInfo
        {
            get { return new ApplicationInfo { DataDir = Host.DataDir }; }
        }

        public ContentResolver ContentResolver
        {
            get { return new ContentResolver(); }
        }

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public AssetManager Assets
        {
            get { return new AssetManager(); }
        }

        public string GetString(int resId)
        {
            return Host.Value("string", resId);
        }

        public Java.IO.File[] GetExternalMediaDirs()
        {
            return new[] { new Java.IO.File(Path.Combine(Device.Root, "sdcard", "Android", "media", PackageName)) };
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Gives null for every name but NotificationService, where Android returns the
            // matching system service.
            return name == NotificationService ? new NotificationManager() : null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode is ignored, and each call builds a new object over the shared store, where
            // Android returns one instance per name.
            return new SharedPreferences(name);
        }

        public void StartActivity(Intent intent)
        {
            Host.Start(this, intent);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        NewTask = 268435456,
        NoHistory = 1073741824
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionInstallPackage = "android.intent.action.INSTALL_PACKAGE";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal System.Type Class;
        internal Intent ChooserTarget;
        internal string ChooserTitle;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The context is ignored and only the class is kept, where Android also records the
        /// context's package in the component.
        /// </summary>
        public Intent(Context packageContext, System.Type type)
        {
            Class = type;
        }

        public string Action { get; private set; }
        public Uri Data { get; private set; }
        public string Type { get; private set; }
        public string Package { get; internal set; }
        public ActivityFlags Flags { get; private set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser) { ChooserTarget = target, ChooserTitle = title };
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetDataAndType(Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out object value) ? value as string : null;
        }

        /// <summary>action data type package [flags] {extras}, each part only when set.</summary>
        internal string Describe()
        {
            var parts = new[] { Action, Data?.ToString(), Type, Package, Flags != 0 ? "[" + Flags + "]" : null,
                extras.Count > 0 ? "{" + string.Join(", ", extras.Select(e => e.Key + "=" + (e.Value is string[] a ? "[" + string.Join(", ", a) + "]" : e.Value))) + "}" : null };
            return string.Join(" ", parts.Where(p => p != null));
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1
    }

    public class ContentValues : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Put(string key, string value)
        {
            values[key] = value;
        }

        public void Put(string key, long value)
        {
            values[key] = value;
        }

        public string GetAsString(string key)
        {
            return values.TryGetValue(key, out object value) ? value?.ToString() : null;
        }
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>Adds a row to the media store and gives its uri.</summary>
        public Uri Insert(Uri url, ContentValues values)
        {
            lock (Device.Media)
            {
                Device.Media.Add(values);
                return Uri.Parse(url + "/" + Device.Media.Count);
            }
        }
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        public abstract int Delete(Uri uri, string selection, string[] selectionArgs);
        public abstract string GetType(Uri uri);
        public abstract Uri Insert(Uri uri, ContentValues values);
        public abstract bool OnCreate();
        public abstract ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);
        public abstract int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IDisposable
    {
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    /// <summary>A key/value store per name, kept for the device's life.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, string> store;
        readonly Dictionary<string, string> edits = new Dictionary<string, string>();

        internal SharedPreferences(string name)
        {
            lock (Device.Preferences)
            {
                if (!Device.Preferences.TryGetValue(name, out store))
                {
                    Device.Preferences[name] = store = new Dictionary<string, string>();
                }
            }
        }

        public string GetString(string key, string defValue)
        {
            lock (Device.Preferences)
            {
                return store.TryGetValue(key, out string value) ? value : defValue;
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            // Gives this object back, so every editor taken from one instance shares one set of
            // pending edits, unlike Android, where each edit() returns a fresh editor.
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            edits[key] = value;
            return this;
        }

        public void Apply()
        {
            // Writes only to the in-memory store; Android's apply() also saves the file to disk in
            // the background.
            lock (Device.Preferences)
            {
                foreach (var edit in edits)
                {
                    store[edit.Key] = edit.Value;
                }
            }
            edits.Clear();
        }

        public void Dispose()
        {
        }
    }
}
