/*
 * Tests the screen listing other products: its tiles, what each tile and button opens, and the
 * Smart SMS download and install path, plus the file provider and page transformers it uses. Each
 * test resets the device, sets machine_id and launches the screen, then clicks and reads the
 * screen log. Download points the default web proxy at a local server and trusts only that
 * server's certificate. It restores both afterwards, so the HTTPS download reaches local files
 * while the code still asks for the real download host.
 */
using System.IO;
using System.Linq;
using System.Net;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using StandIn;
using Xunit;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace fentator.Tests
{
    public class OtherProductsTests
    {
        /// <summary>
        /// Path the local server serves the APK under; the download itself is stored as
        /// com.bliss.smarsms.apk.
        /// </summary>
        const string SmartSmsApk = "/profile/com.bliss.smartsms.apk";
        readonly activity_other_products screen;
        readonly Context context = Application.Context;

        /// <summary>
        /// machine_id is set before the launch because the app tiles send it as their id extra.
        /// </summary>
        public OtherProductsTests()
        {
            Device.Reset();
            logic.machine_id = "m1";
            Device.Launch(typeof(activity_other_products));
            screen = (activity_other_products)Device.Foreground;
        }

        /// <summary>
        /// Looked up on every use, so it always reads the grid of the screen in front.
        /// </summary>
        ExpandableHeightGridView Grid
        {
            get { return screen.FindViewById<ExpandableHeightGridView>(Resource.Id.gridview_info); }
        }

        static string Last
        {
            get { return Device.Screen.Last(); }
        }

        /// <summary>
        /// Text of the progress dialog's message view; it throws if no dialog is showing.
        /// </summary>
        static string Status
        {
            get { return Device.Dialog.View.FindViewById<TextView>(Resource.Id.dialog_text).Text; }
        }

        [Fact]
        public void Tiles_InOrderWithNameImageAndColour_UnderAToolbarWithUp()
        {
            // Expected tile order, with one background colour per tile.
            string[] names = { "Zenith FinExpress", "Zenith Smart SMS", "Buy LIC Merchandise", "Zenith Software" };
            string[] colours = { "#298fcc", "#298fcc", "#fcd116", "#ff8a00" };

            // The grid is expanded to show all four tiles at full height.
            Assert.True(Grid.Expanded);
            Assert.Equal(4, Grid.ChildCount);
            for (int i = 0; i < 4; i++)
            {
                View tile = Grid.GetChildAt(i);
                Assert.Equal(names[i], tile.FindViewById<TextView>(Resource.Id.titleTv).Text);
                Assert.NotNull(tile.FindViewById<ImageView>(Resource.Id.imageView1).Drawable);
                Assert.Equal(Color.ParseColor(colours[i]), ((ColorDrawable)tile.Background).Color);
            }
            // The title is compared exactly as the screen sets it.
            Assert.Equal("Othre Zenith Products", screen.FindViewById<Toolbar>(Resource.Id.toolbar).Title);
            // Up navigation is the only display option set on the action bar.
            Assert.Equal(ActionBar.DisplayHomeAsUp, screen.SupportActionBar.DisplayOptions);
        }

        [Fact]
        public void FinExpress_OpensStoreOrInstalledApp_AndStoresCid()
        {
            // With the app not installed, the tile opens its store page with the machine id and
            // mode as extras and also saves the id as CID in BLISS_PREFS. Once the package is
            // installed, the same tile launches the app with the same extras.
            Grid.PerformItemClick(0);
            Assert.Equal("open: android.intent.action.VIEW market://details?id=com.bliss.finexpress {id=m1, mode=combo}", Last);
            Assert.Equal("m1", context.GetSharedPreferences("BLISS_PREFS", FileCreationMode.Private).GetString("CID", ""));

            Device.InstalledPackages.Add("com.bliss.finexpress");
            Grid.PerformItemClick(0);
            Assert.Equal("open: android.intent.action.MAIN com.bliss.finexpress {id=m1, mode=combo}", Last);
        }

        [Fact]
        public void WebTiles_OpenTheirPages()
        {
            // Tiles 2 and 3 just open web pages.
            Grid.PerformItemClick(2);
            Assert.Equal("open: android.intent.action.VIEW http://shop.zenith-software.example", Last);
            Grid.PerformItemClick(3);
            Assert.Equal("open: android.intent.action.VIEW http://www.zenith-software.example", Last);
        }

        [Fact]
        public void SmartSms_Installed_OpensTheApp()
        {
            // With the package installed, no download dialog appears; the app is launched with the
            // usual extras.
            Device.InstalledPackages.Add("com.bliss.smarsms");
            Grid.PerformItemClick(1);

            Assert.Equal("open: android.intent.action.MAIN com.bliss.smarsms {id=m1, mode=combo}", Last);
            Assert.Null(Device.Dialog);
        }

        /// <summary>Taps Smart SMS with the download host pointed at a local server, whose certificate is trusted.</summary>
        static void Download(LocalServer server, string until)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(server.Url);
            // Accepts only the local server's certificate, since it stands in for the download
            // host over HTTPS.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => certificate.Equals(server.Certificate);
            try
            {
                ((activity_other_products)Device.Foreground).FindViewById<ExpandableHeightGridView>(Resource.Id.gridview_info).PerformItemClick(1);
                // Blocks until the newest log line starts with until, such as "open:" for an
                // install or "dialog:" for the progress dialog.
                Wait.Until(() => Device.Screen.Last().StartsWith(until));
            }
            finally
            {
                // Restored even when the wait throws, so later tests do not go through this server
                // or accept its certificate.
                WebRequest.DefaultWebProxy = proxy;
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void SmartSms_Served_DownloadsAndInstallsThroughTheFileProvider()
        {
            using var server = new LocalServer();
            server.Files[SmartSmsApk] = new byte[] { 1, 2, 3 };

            Download(server, "open:");

            // The first request is a CONNECT tunnel to the download host on port 443, which shows
            // the HTTPS request went through the proxy.
            Assert.StartsWith("CONNECT downloads.zenith-software.example:443 ", server.Requests.First());
            // The progress dialog has an empty message and a single Cancel Download button.
            Assert.Contains("dialog: Download Zenith Smart SMS |  | Cancel Download", Device.Screen);
            Assert.Equal("Download completed", Status);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Device.Root, "sdcard/Downloads/com.bliss.smarsms.apk")));
            // The saved APK is handed to the installer as a content URI from the file provider,
            // with read permission granted.
            Assert.Equal("open: android.intent.action.INSTALL_PACKAGE content://com.zalrovia.combo.fileProvider/downloads/com.bliss.smarsms.apk [GrantReadUriPermission]", Last);
        }

        [Fact]
        public void SmartSms_ServedAtSdk24_InstallsThroughTheFileProvider_BelowThatTheFileUri()
        {
            // SDK 24 is the lowest level where the content URI is used. At 23 the installer gets a
            // plain file URI through a VIEW intent with the package-archive type and a new-task
            // flag. The same server serves both downloads.
            Device.SdkInt = 24;
            using var server = new LocalServer();
            server.Files[SmartSmsApk] = new byte[] { 1 };

            Download(server, "open:");
            Assert.StartsWith("open: android.intent.action.INSTALL_PACKAGE content://", Last);

            Device.SdkInt = 23;
            Download(server, "open:");
            string apk = Path.Combine(Device.Root, "sdcard/Downloads/com.bliss.smarsms.apk");
            Assert.Equal("open: android.intent.action.VIEW file://" + apk + " application/vnd.android.package-archive [NewTask]", Last);
        }

        [Fact]
        public void SmartSms_NotServed_ReportsAndLeavesNoFile()
        {
            using var server = new LocalServer();

            // The dialog appears before the failure, so the helper waits for it, and the status
            // text is then polled until the error shows.
            Download(server, "dialog:");
            Wait.Until(() => Status == "Error: File not found");

            Assert.False(File.Exists(Path.Combine(Device.Root, "sdcard/Downloads/com.bliss.smarsms.apk")));
            // Cancelling the dialog afterwards reports the cancel as a toast.
            Device.Dialog.Click("Cancel Download");
            Assert.Equal("toast: Download canceled", Last);
        }

        [Fact]
        public void Buttons_OpenDialerSmsMailShare_AndAbout()
        {
            // Clicks the image button with the given id on this screen.
            void Press(int id) => screen.FindViewById<ImageButton>(id).PerformClick();

            Press(Resource.Id.btnCall);
            Assert.Equal("open: android.intent.action.DIAL tel:+910000000000", Last);
            Press(Resource.Id.btnSMS);
            Assert.Equal("open: android.intent.action.SENDTO smsto:+910000000000", Last);
            Press(Resource.Id.CONTACT_US);
            // The contact button sends an e-mail intent with the address in the EMAIL extra.
            Assert.Equal("open: android.intent.action.SEND message/rfc822 {android.intent.extra.EMAIL=[info@zenith-software.example]}", Last);
            Press(Resource.Id.SHARE_APP);
            // Share goes through a chooser titled "Share via", with text ending in the store link.
            Assert.StartsWith("chooser: Share via: android.intent.action.SEND text/plain {android.intent.extra.SUBJECT=Hey, I find ZENITH COMBO APP", Last);
            Assert.EndsWith("Download from PlayStore https://play.google.com/store/apps/details?id=com.bliss.combo}", Last);
            Press(Resource.Id.ABOUT_US);
            // About starts infoService and then logs a slide transition, so the last two lines are
            // checked together.
            Assert.Equal(new[] { "start fentator.infoService", "transition: slide_new_page_right_to_left slide_new_page_ht_out" }, Device.Screen.TakeLast(2));
            Assert.IsType<infoService>(Device.Foreground);
        }

        [Fact]
        public void FileUris_UnderTheirRoots_AndThrowOutsideThem()
        {
            var apk = new Java.IO.File(Path.Combine(Device.Root, "sdcard/Downloads/a.apk"));
            string own = Path.Combine(Device.Root, "data/data/com.zalrovia.combo/files/x/b.txt");
            var music = new Java.IO.File(Path.Combine(Device.Root, "sdcard/Music/c.mp3"));

            // Without a context, GetPhotoUri just puts the file scheme and provider authority
            // before the absolute path. With a context, files under the Downloads folder map to
            // "downloads" and files under the app's files folder to "files". GetFileUri builds the
            // same kind of path under a ".provider" authority. A file in Music lies under neither
            // root, and both context forms throw IllegalArgumentException for it.
            Assert.Equal("file://com.zalrovia.combo.fileProvider" + apk.AbsolutePath, fileProvider.GetPhotoUri(apk).ToString());
            Assert.Equal("content://com.zalrovia.combo.fileProvider/downloads/a.apk", fileProvider.GetPhotoUri(context, apk).ToString());
            Assert.Equal("content://com.zalrovia.combo.fileProvider/files/x/b.txt", fileProvider.GetPhotoUri(context, Android.Net.Uri.Parse("file://" + own)).ToString());
            Assert.Equal("content://com.zalrovia.combo.provider/files/x/b.txt", fileProvider.GetFileUri(context, own).ToString());
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => fileProvider.GetPhotoUri(context, music));
            Assert.Throws<Java.Lang.IllegalArgumentException>(() => fileProvider.GetFileUri(context, music.Path));
        }

        [Fact]
        public void Transformers_FollowTheirFormulas()
        {
            var page = new View(context, null);
            // Laid out 200 wide and 100 high, so translations that depend on the page size have
            // fixed values.
            page.Layout(0, 0, 200, 100);
            var fade = new FadeTransformer();
            var scale = new ScaleTransformer();

            // The two negative cases match 1 + 0.7 × position: −2 gives −0.4 with no clamp at
            // zero, −0.5 gives 0.65. Position 1 gives 0.
            fade.TransformPage(page, -2f);
            Assert.Equal(-0.4f, page.Alpha, 4);
            fade.TransformPage(page, -0.5f);
            Assert.Equal(0.65f, page.Alpha, 4);
            fade.TransformPage(page, 1f);
            Assert.Equal(0f, page.Alpha);

            // At −2 the page is hidden and its scale reset to 1. At −0.5 it is fully visible and
            // scaled to 0.75 on both axes, shifted 12.5 right. At +0.5 the shift is the same size
            // to the left.
            scale.TransformPage(page, -2f);
            Assert.Equal((0f, 1f), (page.Alpha, page.ScaleX));
            scale.TransformPage(page, -0.5f);
            Assert.Equal((1f, 0.75f, 0.75f, 12.5f), (page.Alpha, page.ScaleX, page.ScaleY, page.TranslationX));
            scale.TransformPage(page, 0.5f);
            Assert.Equal(-12.5f, page.TranslationX);
        }
    }
}
