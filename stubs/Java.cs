// Stand-in for the Java types that Xamarin.Android binds: the base object, files and the empty
// namespaces that the app imports.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        public string AbsolutePath
        {
            // GetFullPath also folds . and .. segments, which Java's getAbsolutePath leaves in
            // place.
            get { return global::System.IO.Path.GetFullPath(Path); }
        }
    }
}

namespace Java.Util
{
    public class Locale
    {
    }
}

namespace Java.Util.Jar
{
    public class Attributes
    {
    }
}

namespace Java.Net
{
    public class URL
    {
    }
}

namespace Java.Security
{
    public class MessageDigest
    {
    }
}

namespace Javax.Net.Ssl
{
    public class HttpsURLConnection
    {
    }
}

namespace Android.Telephony
{
    public class TelephonyManager
    {
    }
}

namespace Android.Telecom
{
    public class TelecomManager
    {
    }
}
