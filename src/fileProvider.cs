/*
 * A content provider whose data operations are stubs: Delete and Update report zero rows, GetType,
 * Insert and Query return null, and OnCreate reports success. The static helpers turn files into
 * content URIs through the support library FileProvider. Both context-taking GetPhotoUri overloads
 * use the authority held in the static field. GetFileUri uses its own fixed authority instead. The
 * single-argument GetPhotoUri builds a file-scheme URI by hand rather than asking FileProvider.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using Android.Net;
using Android.Provider;
using Android.Content.Res;
using Android.Database;
using Uri = Android.Net.Uri;

namespace fentator
{
    public class fileProvider : Android.Content.ContentProvider
    {
        /// <summary>
        /// GetUriForFile throws when no provider with this authority has a configured root covering
        /// the file, so this value and the app's declared provider must agree.
        /// </summary>
        public static string
ConetentProviderAuthority = "com.zalrovia.combo.fileProvider";
        public override int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs)
        {
            return 0;
        }

        public override string GetType(Android.Net.Uri uri)
        {
            return null;
        }

        public override Android.Net.Uri Insert(Android.Net.Uri uri, Android.Content.ContentValues values)
        {
            return null;
        }

        public override bool OnCreate()
        {
            return true;
        }

        public override Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            return null;
        }

        public override int Update(Android.Net.Uri uri, Android.Content.ContentValues values, string selection, string[] selectionArgs)
        {
            return 0;
        }
        /// <summary>
        /// Keeps the path, query and fragment of the plain file URI and adds the provider
        /// authority, but the scheme stays "file", so the result is not a content URI.
        /// </summary>
        public static Uri GetPhotoUri(Java.IO.File file)
        {
            Uri fileUri = Uri.FromFile(file);
            return new Uri.Builder().Authority(
            ConetentProviderAuthority).Scheme(
            "file").Path(fileUri.Path).Query(fileUri.Query).Fragment(
            fileUri.Fragment).Build();
        }
        public static Uri GetPhotoUri(Android.Content.Context Con, Java.IO.File file)
        {
            return Android.Support.V4.Content.FileProvider.GetUriForFile(
           Con, ConetentProviderAuthority, file);
        }
        /// <summary>
        /// Only the Path of the given URI is used; its scheme, query and fragment are dropped
        /// before the file is mapped.
        /// </summary>
        public static Uri GetPhotoUri(Android.Content.Context Con, Uri Uri)
        {
            Java.IO.File requestFile = new File(
           Uri.Path);
            return Android.Support.V4.Content.FileProvider.GetUriForFile(
           Con, ConetentProviderAuthority, requestFile);
        }

        /// <summary>
        /// Uses a different fixed authority from the GetPhotoUri overloads, so files resolved here
        /// must fall under that provider's roots.
        /// </summary>
        public static Uri GetFileUri(Android.Content.Context Con, string filename)
        {
            return Android.Support.V4.Content.FileProvider.GetUriForFile(
           Con, "com.zalrovia.combo.provider", new File(filename));
        }
    }
}
