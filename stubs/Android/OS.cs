// Stand-in for Android.OS, Android.Runtime, Android.Database, Android.Preferences and the
// Android namespace's Manifest: the SDK level and storage of StandIn.Device, and constants with
// Android's values.
using System;
using System.IO;
using Android.Content;
using StandIn;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string Internet = "android.permission.INTERNET";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        O = 26
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return (BuildVersionCodes)Device.SdkInt; }
            }

            public static string Sdk
            {
                get { return Device.SdkInt.ToString(); }
            }
        }
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            // External storage is an sdcard folder under Device.Root in this stub, while Android
            // gives the device's own external storage path.
            get { return new Java.IO.File(Path.Combine(Device.Root, "sdcard")); }
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>Android renumbers library resources here; an app built alone has none.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Database
{
    public interface ICursor
    {
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}
