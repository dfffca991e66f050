// Stand-in for the Android support libraries (v4, v7 appcompat, design): permissions, colours,
// file provider uris, notifications builder, action bar, toolbar and snackbar.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults);
        }

        /// <summary>The user answers per Device.AnswerPermissions; one the manifest lacks is denied.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            lock (Device.Ui)
            {
                Device.Write("permissions " + string.Join(", ", permissions) + ": " + (Device.AnswerPermissions ? "granted" : "denied"));
                var results = permissions.Select(p => Device.AnswerPermissions && Host.Manifest.Elements("uses-permission")
                    .Any(e => (string)e.Attribute(Host.A + "name") == p) ? Permission.Granted : Permission.Denied).ToArray();
                for (int i = 0; i < permissions.Length; i++)
                {
                    if (results[i] == Permission.Granted)
                    {
                        Device.Granted.Add(permissions[i]);
                    }
                }
                // The callback runs at once, under the UI lock and before RequestPermissions
                // returns, whereas Android returns first and calls back later on the UI thread.
                activity.OnRequestPermissionsResult(requestCode, permissions, results);
            }
        }
    }

    public static class NotificationCompat
    {
        public class Style
        {
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string text)
            {
                return this;
            }
        }

        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetLargeIcon(Android.Graphics.Bitmap icon)
            {
                notification.LargeIcon = icon;
                return this;
            }

            public Builder SetColor(int argb)
            {
                notification.Color = argb;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            /// <summary>
            /// These setters and SetStyle drop their arguments in this stub, so the built
            /// notification keeps no ongoing, priority, auto-cancel, alert-once or style settings,
            /// unlike the support library.
            /// </summary>
            public Builder SetOngoing(bool ongoing)
            {
                return this;
            }

            public Builder SetPriority(int pri)
            {
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                return this;
            }

            public Builder SetOnlyAlertOnce(bool onlyAlertOnce)
            {
                return this;
            }

            public Builder SetStyle(Style style)
            {
                return this;
            }

            public Notification Build()
            {
                // Each Build gives back the same Notification object, so setters called after a
                // build change notifications already built; the support library makes a new one
                // per build.
                return notification;
            }
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            lock (Device.Ui)
            {
                return Device.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
            }
        }

        public static int GetColor(Context context, int id)
        {
            return Android.Graphics.Color.ParseColor(Host.Value("color", id)).ToArgb();
        }
    }

    public static class FileProvider
    {
        /// <summary>content://authority/root name/path below the root, from the provider's paths file.</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            XElement provider = Host.Manifest.Element("application").Elements("provider")
                .FirstOrDefault(p => ((string)p.Attribute(Host.A + "authorities")).Split(';').Contains(authority))
                ?? throw new Java.Lang.IllegalArgumentException("Couldn't find meta-data for provider with authority " + authority);
            string paths = (string)provider.Elements("meta-data")
                .First(m => (string)m.Attribute(Host.A + "name") == "android.support.FILE_PROVIDER_PATHS").Attribute(Host.A + "resource");
            string target = file.AbsolutePath;
            foreach (XElement root in XDocument.Load(Host.ResourceFile("xml", paths.Substring(paths.IndexOf('/') + 1), ".xml")).Root.Elements())
            {
                // Only external-path and files-path are told apart here; every other root element,
                // such as external-files-path, maps to the cache folder, unlike the support
                // library.
                string top = root.Name.LocalName == "external-path" ? Android.OS.Environment.ExternalStorageDirectory.AbsolutePath
                    : Path.Combine(Host.DataDir, root.Name.LocalName == "files-path" ? "files" : "cache");
                string folder = Path.GetFullPath(Path.Combine(top, (string)root.Attribute("path") ?? "")).TrimEnd('/');
                if (target.StartsWith(folder + "/"))
                {
                    return Android.Net.Uri.Parse("content://" + authority + "/" + (string)root.Attribute("name") + target.Substring(folder.Length));
                }
            }
            throw new Java.Lang.IllegalArgumentException("Failed to find configured root that contains " + target);
        }
    }
}

namespace Android.Support.V4.View
{
    public class ViewPager
    {
        public interface IPageTransformer
        {
            void TransformPage(Android.Views.View page, float position);
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>The toolbar becomes the action bar and shows the activity's title.</summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            toolbar.Title = Title;
            SupportActionBar = new ActionBar();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public const int DisplayHomeAsUp = 4;

        public int DisplayOptions { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayOptions = showHomeAsUp ? DisplayOptions | DisplayHomeAsUp : DisplayOptions & ~DisplayHomeAsUp;
        }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context)
            {
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Title { get; set; }
    }
}

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthLong = 0;
        public const int LengthShort = -1;

        string text;

        public static Snackbar Make(View view, string text, int duration)
        {
            // The view and the duration are ignored; Show only writes the text to the screen log.
            return new Snackbar { text = text };
        }

        public void Show()
        {
            Device.Write("snackbar: " + text);
        }
    }
}
