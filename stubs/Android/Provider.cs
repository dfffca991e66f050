// Stand-in for Android.Provider: settings from StandIn.Device and the media store over its
// storage and rows.
using System.IO;
using Android.Content;
using Android.Graphics;
using StandIn;
using Uri = Android.Net.Uri;

namespace Android.Provider
{
    public class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        /// <summary>A current device keeps no android_id here.</summary>
        public class System
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                return null;
            }
        }

        public class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                // Any name but android_id gives null in this stub and the resolver is ignored,
                // while Android looks up every secure setting through the resolver.
                return name == AndroidId ? Device.AndroidId : null;
            }
        }
    }

    public class Telephony
    {
    }

    public class MediaStore
    {
        public class Images
        {
            public class ImageColumns
            {
                public const string DateTaken = "datetaken";
            }

            public class Media
            {
                public static Uri ExternalContentUri
                {
                    get { return Uri.Parse("content://media/external/images/media"); }
                }

                /// <summary>Writes the bitmap as JPEG under Pictures and adds its row; null for no bitmap.</summary>
                public static string InsertImage(ContentResolver cr, Bitmap source, string title, string description)
                {
                    if (source == null)
                    {
                        return null;
                    }
                    string folder = global::System.IO.Path.Combine(Device.Root, "sdcard", "Pictures");
                    Directory.CreateDirectory(folder);
                    string file = global::System.IO.Path.Combine(folder, global::System.Guid.NewGuid().ToString("N") + ".jpg");
                    using (var stream = File.Create(file))
                    {
                        source.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    }
                    var values = new ContentValues();
                    values.Put("title", title);
                    values.Put("description", description);
                    values.Put("mime_type", "image/jpeg");
                    values.Put(InterfaceConsts.Data, file);
                    return cr.Insert(ExternalContentUri, values).ToString();
                }

                public class InterfaceConsts
                {
                    public const string Data = "_data";
                }
            }
        }
    }
}
