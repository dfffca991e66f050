using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Firebase.Iid;
using StandIn;
using Xunit;

namespace fentator.Tests
{
    public class LogicTests
    {
        readonly Context context = Application.Context;

        /// <summary>
        /// xUnit makes a new instance per fact, so this runs before each test; dataPath and
        /// sharePath are built from path exactly as the launch fills them.
        /// </summary>
        public LogicTests()
        {
            Device.Reset();
            logic.path = Path.Combine(Device.Root, "data/data/com.zalrovia.combo/");
            logic.dataPath = logic.path + "BLIM/data/";
            logic.sharePath = logic.path + "shared/";
        }

        /// <summary>
        /// Date a given number of days back in the dd-MM-yyyy form that poster file names and
        /// POSTER_DATE use; Day(0) is today.
        /// </summary>
        static string Day(int back)
        {
            return DateTime.Today.AddDays(-back).ToString("dd-MM-yyyy");
        }

        /// <summary>
        /// Creates the folder with any missing parents, then one empty file per name; an existing
        /// file of that name is emptied.
        /// </summary>
        static void Touch(string folder, params string[] names)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(folder, name), "");
            }
        }

        [Fact]
        public void Ini_ReadsWritesAndKeepsCommentLines()
        {
            string ini = logic.path + logic.iniFile;
            // Without the file, readINI gives "" and creates nothing; an empty file gives null
            // instead, so the two cases differ.
            Assert.Equal("", logic.readINI("a"));
            Assert.False(File.Exists(ini));

            File.WriteAllText(ini, "");
            Assert.Null(logic.readINI("a"));

            // A value is everything after the first colon, so "key:b:c" reads as "b:c". writeINI
            // appends a new key at the end and keeps comment and blank lines as they were.
            File.WriteAllText(ini, "; comment\n\nkey:b:c\n");
            Assert.Equal("", logic.readINI("missing"));
            Assert.Equal("b:c", logic.readINI("key"));
            logic.writeINI("new", "1");
            Assert.Equal("1", logic.readINI("new"));
            Assert.Equal(new[] { "; comment", "", "key:b:c", "new:1" }, File.ReadAllLines(ini));
        }

        [Fact]
        public void Preferences_RoundTrip_MissingKeyIsEmpty()
        {
            logic.writePrefString(context, "k", "v");

            Assert.Equal("v", logic.readPrefString(context, "k"));
            // A key never written reads as "", not null.
            Assert.Equal("", logic.readPrefString(context, "other"));
        }

        [Fact]
        public void PosterImages_AreFiveUrlsForToday()
        {
            logic.setPosterImages();

            // Five names for today's date, with no suffix and then _1 to _4. The {lang}
            // placeholder stays literally in each URL.
            Assert.Equal(new[] { "", "_1", "_2", "_3", "_4" }.Select(s => "https://posters-host.example/insuremax/poster/{lang}/" + Day(0) + s + ".jpg"), logic.posterImages);
        }

        [Fact]
        public void ImagesPosters_DeleteUndated_NewestFirst_RecentDays()
        {
            string folder = logic.dataPath + "Daily Posters/English";
            // junk.jpg does not start with a date and is deleted by the first call. The dated
            // files come back newest first, with ImageID as the full path, hence the Substring
            // past the folder and separator.
            Touch(folder, Day(10) + ".jpg", Day(0) + ".jpg", Day(1) + "_1.jpg", "junk.jpg");

            Assert.Equal(new[] { Day(0) + ".jpg", Day(1) + "_1.jpg", Day(10) + ".jpg" }, logic.getImagesPosters(0, "English").Select(i => i.ImageID.Substring(folder.Length + 1)));
            Assert.False(File.Exists(folder + "/junk.jpg"));
            // 0 lifts the day limit and returns all three files; 3 keeps only the files from today
            // and yesterday.
            Assert.Equal(new[] { Day(0) + ".jpg", Day(1) + "_1.jpg" }, logic.getImagesPosters(3, "English").Select(i => i.ImageID.Substring(folder.Length + 1)));

            // The last check pins that once a .png from 20 days back is present, the 3-day call
            // returns all four files.
            Touch(folder, Day(20) + ".png");
            Assert.Equal(4, logic.getImagesPosters(3, "English").Count);
        }

        [Fact]
        public void Posters_JoinLanguageFoldersInOrder()
        {
            string posters = logic.dataPath + "Daily Posters/";
            Touch(posters + "English", Day(1) + ".jpg");
            Touch(posters + "Hindi", Day(0) + ".jpg");
            // The empty entry between the commas is skipped, and images follow the preference's
            // language order, not their dates: Hindi's file comes first though English's is a day
            // older.
            logic.writePrefString(context, "POSTER_LANG", "Hindi,,English");

            Assert.Equal(new[] { posters + "Hindi/" + Day(0) + ".jpg", posters + "English/" + Day(1) + ".jpg" }, logic.getPosters(context).Select(i => i.ImageID));
        }

        [Fact]
        public void Logos_CopiedOnce_FoundByName()
        {
            string profile = logic.dataPath + "Profile/";
            // No logo file exists yet, so the getter gives "" rather than a path.
            Assert.Equal("", logic.getLogoFile());

            logic.copyHeaderLogo(context);
            // The first copy writes the bundled asset as headerlogo.jpg in the Profile folder. The
            // second copy leaves an existing file alone, so a logo the user replaced survives.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assets/liclogonew.jpg")), File.ReadAllBytes(profile + "headerlogo.jpg"));
            File.WriteAllText(profile + "headerlogo.jpg", "mine");
            logic.copyHeaderLogo(context);
            Assert.Equal("mine", File.ReadAllText(profile + "headerlogo.jpg"));

            Assert.Equal(("", ""), (logic.getLogoFile(), logic.getDigiLogoFile()));
            Touch(profile, "logo.png", "digilogo.jpg");
            // The logo is found as logo.png, so the lookup is not tied to .jpg.
            Assert.Equal((profile + "logo.png", profile + "digilogo.jpg", profile + "headerlogo.jpg"), (logic.getLogoFile(), logic.getDigiLogoFile(), logic.getLogoHeaderFile()));
        }

        [Fact]
        public void ShowPoster_EveryTimeOfferThenMenuThenOncePerDay()
        {
            // Trace of the cases: an EVERYTIME offer with upgradeCombo shows even though the
            // poster was shown today. Without EVERYTIME and outside the menu, today's date
            // suppresses it. Coming from the menu, an older date, an empty date or no offer each
            // show it again.
            logic.offer = new COMBO { EVERYTIME = "Y" };
            logic.upgradeCombo = true;
            logic.fromMenu = false;
            logic.writePrefString(context, "POSTER_DATE", Day(0));
            Assert.True(logic.showPoster(context));

            logic.offer.EVERYTIME = "N";
            Assert.False(logic.showPoster(context));
            logic.fromMenu = true;
            Assert.True(logic.showPoster(context));
            logic.fromMenu = false;
            logic.writePrefString(context, "POSTER_DATE", Day(1));
            Assert.True(logic.showPoster(context));
            logic.writePrefString(context, "POSTER_DATE", "");
            Assert.True(logic.showPoster(context));
            logic.writePrefString(context, "POSTER_DATE", Day(0));
            logic.offer = null;
            Assert.True(logic.showPoster(context));
        }

        [Fact]
        public void Offline_OfferAndGatewayStay_NoPoster()
        {
            // No response is served, so setPG and UpgradeOffer must leave the gateway string and
            // the very same offer object in place, and no poster is reported.
            var offer = logic.offer = new COMBO();
            logic.pg = "cc";

            logic.setPG();
            logic.UpgradeOffer(context);

            Assert.Equal("cc", logic.pg);
            Assert.Same(offer, logic.offer);
            Assert.False(logic.checkPosterAvailable());
        }

        [Fact]
        public void Web_GivesBodiesAndImages_EmptyOnErrors()
        {
            // The local server answers each path in Files with its bytes and logs each raw
            // request, headers included.
            var server = new LocalServer();
            var png = new MemoryStream();
            Bitmap.CreateBitmap(7, 5, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, png);
            server.Files["/page"] = Encoding.UTF8.GetBytes("héllo");
            server.Files["/img"] = png.ToArray();
            server.Files["/text"] = Encoding.UTF8.GetBytes("no image");

            // The body is decoded as UTF-8, so the accented character survives; the second
            // argument goes out as the Referer header, both for the blocking call and for the
            // task-based one.
            Assert.Equal("héllo", logic.getURL(server.Url + "/page", "http://ref.example/"));
            Assert.Contains("Referer: http://ref.example/", server.Requests.Last());
            Assert.Equal("héllo", logic.getURLAsync(server.Url + "/page", "http://async.example/").Result);
            Assert.Contains("Referer: http://async.example/", server.Requests.Last());
            // A path the server does not have gives "" rather than an exception.
            Assert.Equal("", logic.getURL(server.Url + "/missing", ""));
            Bitmap bitmap = logic.GetImageBitmapFromUrl(server.Url + "/img");
            Assert.Equal((7, 5), (bitmap.Width, bitmap.Height));
            // Bytes that are not an image give a null bitmap.
            Assert.Null(logic.GetImageBitmapFromUrl(server.Url + "/text"));

            // Once the server is closed, both getURL forms fall back to "".
            server.Dispose();
            Assert.Equal("", logic.getURL(server.Url + "/page", ""));
            Assert.Equal("", logic.getURLAsync(server.Url + "/page", "").Result);
        }

        [Fact]
        public void CookieWebClient_SendsLoginCookiesOnlyWhenSet()
        {
            // using var disposes the server when the method ends, after the last request has been
            // checked.
            using var server = new LocalServer();
            server.Files["/"] = new byte[0];
            logic.logincookie = new CookieContainer();
            logic.logincookie.Add(new Cookie("session", "s1", "/", "127.0.0.1"));

            using (var client = new CookieWebClient { setCookie = true })
            {
                client.DownloadData(server.Url + "/");
            }
            Assert.Contains("Cookie: session=s1", server.Requests.Last());
            logic.getURL(server.Url + "/", "");
            Assert.DoesNotContain("Cookie:", server.Requests.Last());
        }

        [Fact]
        public void Notification_FromO_OnItsChannel_TapsToMain()
        {
            // The default notification id is 100. From Android O (SDK 26) on, the notification
            // goes on a channel named "primary", created with the app's channel name string.
            logic.updateNotification("hello", context);

            Assert.Equal(context.GetString(Resource.String.default_notification_channel_name), Device.Channels["primary"].Name);
            Notification n = Device.Notifications[100];
            Assert.Equal("notify 100: " + logic.prodName + " | hello", Device.Screen.Last());
            Assert.Equal(("primary", Resource.Drawable.Icon, Color.ParseColor("#FF4081").ToArgb()), (n.ChannelId, n.Icon, n.Color));
            // The large icon is present with a width of 48.
            Assert.Equal(48, n.LargeIcon.Width);
            // Sending the content intent starts MainActivity, which is what a tap on the
            // notification does.
            n.ContentIntent.Send();
            Assert.Equal("start fentator.MainActivity", Device.Screen.Last());
        }

        [Fact]
        public void Notification_BeforeO_NoChannel_AndCancel()
        {
            // SDK 25 is below O, so no channel is created and the notification colour stays 0.
            Device.SdkInt = 25;

            logic.updateNotification("hi", context, 7);
            Assert.Empty(Device.Channels);
            Assert.Equal((Resource.Drawable.Icon, 0), (Device.Notifications[7].Icon, Device.Notifications[7].Color));

            // The last argument true cancels notification 7 instead of posting, which removes it
            // from the device.
            logic.updateNotification("", context, 7, true);
            Assert.Equal("cancel 7", Device.Screen.Last());
            Assert.Empty(Device.Notifications);
        }

        [Fact]
        public void Push_SubscribesTopics_RestoresAStoredToken()
        {
            // Subscribes to three topics; the names stand exactly as the code under test uses
            // them.
            string[] topics = { "subscribe: zalrovia_boradcast_all_apps", "subscribe: zalrovia_boradcast_combo", "subscribe: zalrovia_boradcast_scombo" };
            logic.CreateNotificationChannel(context);
            Assert.Equal(topics, Device.Screen);
            Assert.Equal("", logic.readPrefString(context, "FCM_TOKEN"));

            // A stored token is replaced by the current Firebase instance token; with none stored,
            // the preference stays empty.
            logic.writePrefString(context, "FCM_TOKEN", "old");
            logic.CreateNotificationChannel(context);
            Assert.Equal(FirebaseInstanceId.Instance.Token, logic.readPrefString(context, "FCM_TOKEN"));

            // Resetting mid-test clears the log. Without Play services nothing is subscribed and
            // the old token stays.
            Device.Reset();
            Device.PlayServicesAvailable = false;
            logic.writePrefString(context, "FCM_TOKEN", "old");
            logic.CreateNotificationChannel(context);
            Assert.Empty(Device.Screen);
            Assert.Equal("old", logic.readPrefString(context, "FCM_TOKEN"));
        }

        [Fact]
        public void Gallery_AddsImageAndOriginalRows_RefusesNonImage()
        {
            // A real 4 by 4 JPEG, so the gallery code can decode it.
            string jpg = Path.Combine(Device.Root, "sdcard/p.jpg");
            using (var file = File.Create(jpg))
            {
                Bitmap.CreateBitmap(4, 4, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Jpeg, 90, file);
            }

            // Two media rows are added: the first points to a stored image that decodes at the
            // original width of 4, the second to the original path with the image/jpeg type.
            Assert.True(logic.SaveToTheGallery(jpg, context));
            Assert.Equal(2, Device.Media.Count);
            Assert.Equal(4, BitmapFactory.DecodeFile(Device.Media[0].GetAsString("_data"), null).Width);
            Assert.Equal((jpg, "image/jpeg"), (Device.Media[1].GetAsString("_data"), Device.Media[1].GetAsString("mime_type")));

            // The same path now holds text, so saving returns false and no row is added.
            File.WriteAllText(jpg, "text");
            Assert.False(logic.SaveToTheGallery(jpg, context));
            Assert.Equal(2, Device.Media.Count);
        }

        [Fact]
        public void Files_PictureAndSignature()
        {
            // An empty 30 by 20 picture; the saved PNG keeps that size.
            var picture = new Picture();
            picture.BeginRecording(30, 20);
            picture.EndRecording();

            string png = logic.saveImage(picture);
            Assert.Equal(logic.sharePath + "browser_share.png", png);
            Bitmap saved = BitmapFactory.DecodeFile(png, null);
            Assert.Equal((30, 20), (saved.Width, saved.Height));

            // Before any write the signature reads as "". writeSignature returns the file it
            // wrote, profilecombo.dll in the data folder.
            Assert.Equal("", logic.readSignature());
            Assert.Equal(logic.path + "profilecombo.dll", logic.writeSignature("sig"));
            Assert.Equal("sig", logic.readSignature());
        }

        [Fact]
        public void RegValues_RefusingLibraryLeavesThem()
        {
            // Known values are set first so the test can show that setRegValues, where it does not
            // get registration values, overwrites none of the six fields.
            logic.registration_mode = "m";
            logic.end_date = "e";
            logic.license_key = "k";
            logic.name = "n";
            logic.mobile = "p";
            logic.email = "@";

            logic.setRegValues();

            Assert.Equal(("m", "e", "k", "n", "p", "@"), (logic.registration_mode, logic.end_date, logic.license_key, logic.name, logic.mobile, logic.email));
        }

        [Fact]
        public void Formats_MobilesDatesAndCurrency()
        {
            // The invariant culture fixes the formatting, so only the formats chosen in logic show
            // in the results.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            // cleanMobile trims, drops a leading 0 and puts + before a 91-prefixed number, while a
            // plain ten-digit number stays as it is. cleanMobileW drops the leading 0 and prefixes
            // 91, even to a five-digit number.
            Assert.Equal(("+919876543210", "9876543210"), (logic.cleanMobile(" 0919876543210 "), logic.cleanMobile("9876543210")));
            Assert.Equal(("919876543210", "9112345"), (logic.cleanMobileW("09876543210"), logic.cleanMobileW("12345")));
            // A year-month-day input becomes dd/MM/yyyy in formatDate and dd-MMM-yy in toDate.
            // Unparsable text comes back unchanged, and null or "" gives N/A.
            Assert.Equal(("05/03/2024", "bad", "N/A"), (logic.formatDate("2024-03-05"), logic.formatDate("bad"), logic.formatDate(null)));
            Assert.Equal(("05-Mar-24", "bad", "N/A"), (logic.toDate("2024-03-05"), logic.toDate("bad"), logic.toDate("")));
            // The rupee sign with Indian grouping holds even under the invariant culture. Passing
            // true, or calling toCurrencyRs, gives "Rs. " with groups of three.
            Assert.Equal("₹1,23,456.50", logic.toCurrency(123456.5));
            Assert.Equal(("Rs. 123,456.50", "Rs. 123,456.50"), (logic.toCurrency(123456.5, true), logic.toCurrencyRs(123456.5)));
        }

        [Fact]
        public void DeviceHelpers_VersionPackagesAndMessages()
        {
            Device.SdkInt = 28;
            Assert.Equal(28, logic.androidVersion());
            Assert.False(logic.isAppInstalled(context, "com.other"));
            Device.InstalledPackages.Add("com.other");
            Assert.True(logic.isAppInstalled(context, "com.other"));

            logic.msg(context, "hi");
            logic.smsg(new View(context, null), "bar", true);
            Assert.Equal(new[] { "toast: hi", "snackbar: bar" }, Device.Screen);
        }

        [Fact]
        public void RunAsynchronously_CallsBackAfterTheMethod_EvenWhenItThrows()
        {
            var order = new ConcurrentQueue<string>();
            var done = new ManualResetEventSlim();

            // Both calls return at once. The callback follows its method, and in the second call
            // it runs even though the method throws.
            logic.RunAsynchronously(() => order.Enqueue("method"), () => order.Enqueue("callback"));
            logic.RunAsynchronously(() => throw new InvalidOperationException(), done.Set);

            // done proves the callback after the throw ran within five seconds. The queue then
            // only needs the first call's two entries, which are checked in order.
            Assert.True(done.Wait(5000));
            Wait.Until(() => order.Count == 2);
            Assert.Equal(new[] { "method", "callback" }, order);
        }
    }
}
