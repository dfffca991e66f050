using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using FentaTor;
using StandIn;
using Xunit;

namespace fentator.Tests
{
    public class LaunchTests
    {
        /// <summary>
        /// Prefix of the log line for the splash's permission request: the six permissions in the
        /// order they are asked for. The tests append "granted" or "denied" to it.
        /// </summary>
        const string Permissions = "permissions android.permission.WRITE_EXTERNAL_STORAGE, android.permission.READ_EXTERNAL_STORAGE, "
            + "android.permission.READ_PHONE_STATE, android.permission.INTERNET, android.permission.ACCESS_WIFI_STATE, android.permission.POST_NOTIFICATIONS: ";

        /// <summary>
        /// xUnit builds a new instance of the class for every fact, so the device is reset before
        /// each test and no log, file or preference carries over.
        /// </summary>
        public LaunchTests()
        {
            Device.Reset();
        }

        /// <summary>
        /// The wait also ends when no activity is in front, because null?.GetType() is null and so
        /// differs from SplashActivity. ToArray takes a snapshot, so entries logged after the
        /// return do not change what the test compares.
        /// </summary>
        static string[] LaunchAndWait()
        {
            Device.Launch(typeof(SplashActivity));
            Wait.Until(() => Device.Foreground?.GetType() != typeof(SplashActivity) || Device.Dialog != null);
            return Device.Screen.ToArray();
        }

        /// <summary>
        /// Reads the text of a view on whichever activity is in front now, so call it only after
        /// the screen under test has started.
        /// </summary>
        static string Text(int id)
        {
            return Device.Foreground.FindViewById<TextView>(id).Text;
        }

        /// <summary>
        /// With permissions granted and no licence file, the exact five-line log is pinned. The
        /// path ends in a slash because dataPath and sharePath are built by appending to it.
        /// POSTER_LANG gets its default of two languages.
        /// </summary>
        [Fact]
        public void GrantedLaunch_WithoutLicence_ChecksBothEditionsAndOpensRegistration()
        {
            string[] screen = LaunchAndWait();

            Assert.Equal(new[] { "start fentator.SplashActivity", Permissions + "granted", "toast: Please register your BLISS COMBO copy!",
                "start fentator.registerActivity", "finish fentator.SplashActivity" }, screen);
            Assert.Equal("BLISS COMBO", Text(Resource.Id.txtTitle));
            Assert.Equal(Path.Combine(Device.Root, "data/data/com.zalrovia.combo/"), logic.path);
            Assert.Equal(logic.path + "BLIM/data/", logic.dataPath);
            Assert.Equal(logic.path + "shared/", logic.sharePath);
            Assert.Equal((1d, "1.0"), (logic.version, logic.versionName));
            Assert.Equal("English,Hindi", logic.readPrefString(Application.Context, "POSTER_LANG"));
            Assert.Equal(Device.AndroidId, logic.machine_id);
            Assert.False(logic.isRegistered);
        }

        [Fact]
        public void LicenceFileAtSdk29_InvalidRegistration_WithoutTryingScomb()
        {
            // At SDK 29 the splash looks for the licence under sdcard/Android/data/, so a
            // COMBONEW.DLL written there becomes logic.path. Its content is not a valid licence,
            // which leads to the toast.
            Device.SdkInt = 29;
            string licenceFolder = Path.Combine(Device.Root, "sdcard/Android/data/");
            File.WriteAllText(licenceFolder + "COMBONEW.DLL", "licence");
            logic.writePrefString(Application.Context, "POSTER_LANG", "Tamil");

            string[] screen = LaunchAndWait();

            // Skip(2) drops the start and permissions lines, which the first test already pins.
            Assert.Equal(new[] { "toast: Invalid registration", "start fentator.registerActivity", "finish fentator.SplashActivity" }, screen.Skip(2));
            Assert.Equal(licenceFolder, logic.path);
            Assert.Equal("COMBO", logic.upc);
            // A language stored before launch survives, so the default is only written when none
            // is set.
            Assert.Equal("Tamil", logic.readPrefString(Application.Context, "POSTER_LANG"));
        }

        [Fact]
        public void ScombLicenceFile_IsCheckedAfterCombo()
        {
            // Only the SCOMB licence exists, in the app's data folder; finding it switches the
            // edition fields to SCOMB.
            File.WriteAllText(Path.Combine(Device.Root, "data/data/com.zalrovia.combo/SCOMBNEW.DLL"), "licence");

            string[] screen = LaunchAndWait();

            // Index 2 is the first line after the start and permissions lines.
            Assert.Equal("toast: Invalid registration", screen[2]);
            Assert.Equal(("SCOMB", "BLISS SMART COMBO"), (logic.upc, logic.productname));
            Assert.IsType<registerActivity>(Device.Foreground);
        }

        [Fact]
        public void DeniedLaunch_OkOpensAppSettings_CancelFinishes()
        {
            Device.AnswerPermissions = false;

            string[] screen = LaunchAndWait();

            string message = logic.prodName + " requires permissions in order to work. Please grant permissions.";
            // Dialog lines read "dialog: title | message | buttons".
            Assert.Equal(new[] { "start fentator.SplashActivity", Permissions + "denied", "dialog: " + logic.prodName + " | " + message + " | Ok, Cancel" }, screen);
            // Ok opens the app's settings page and does not close the dialog. Cancel is then
            // clicked on the same dialog, which finishes the splash and leaves nothing in front.
            Device.Dialog.Click("Ok");
            Assert.Equal("open: android.settings.APPLICATION_DETAILS_SETTINGS package:com.zalrovia.combo", Device.Screen.Last());
            Device.Dialog.Click("Cancel");
            Assert.Equal("finish fentator.SplashActivity", Device.Screen.Last());
            Assert.Null(Device.Foreground);
        }

        /// <summary>
        /// Activity that is also the permission callback: it forwards the system's result to its
        /// PermissionUtils and records each callback as a string. NeverAskAgain records nothing, so
        /// a call to it would not show in Calls.
        /// </summary>
        class Asker : Activity, PermissionResultCallback
        {
            public PermissionUtils Utils;
            public readonly List<string> Calls = new List<string>();

            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
            {
                Utils.onRequestPermissionsResult(requestCode, permissions, grantResults);
            }

            public void PermissionGranted(int request_code) { Calls.Add("granted " + request_code); }
            public void PartialPermissionGranted(int request_code, List<string> granted_permissions) { Calls.Add("partial " + string.Join(",", granted_permissions)); }
            public void PermissionDenied(int request_code) { Calls.Add("denied " + request_code); }
            public void NeverAskAgain(int request_code) { }
        }

        [Fact]
        public void PermissionUtils_AsksOnlyForMissing_AndSortsTheAnswers()
        {
            var asker = new Asker();
            asker.Utils = new PermissionUtils(asker);
            var internet = new List<string> { Manifest.Permission.Internet };

            asker.Utils.check_permission(internet, "", 7);
            asker.Utils.check_permission(internet, "", 8);
            asker.Utils.onRequestPermissionsResult(9, new[] { "a", "b" }, new[] { Permission.Denied, Permission.Granted });
            asker.Utils.onRequestPermissionsResult(10, new[] { "a" }, new[] { Permission.Denied });

            Assert.Equal(new[] { "permissions android.permission.INTERNET: granted" }, Device.Screen);
            Assert.Equal(new[] { "granted 7", "granted 8", "partial b", "denied 10" }, asker.Calls);
        }

        /// <summary>
        /// The extra's name falls back to "none" so PutExtra always gets a key; the value may stay
        /// null.
        /// </summary>
        static void Start(Type screen, string extra = null, string value = null)
        {
            Application.Context.StartActivity(new Intent(Application.Context, screen).PutExtra(extra ?? "none", value));
        }

        [Fact]
        public void MainScreen_ButtonOpensOtherProducts()
        {
            // The button is found on the MainActivity now in front; its click starts the
            // other-products screen.
            Start(typeof(MainActivity));
            Device.Foreground.FindViewById<Button>(Resource.Id.btnView).PerformClick();

            Assert.Equal(new[] { "start fentator.MainActivity", "start fentator.activity_other_products" }, Device.Screen);
        }

        [Fact]
        public void RegisterScreen_ShowsProductName()
        {
            // Set before the start because the screen reads the product name when it is created.
            logic.productname = "BLISS SMART COMBO";
            Start(typeof(registerActivity));

            Assert.Equal("BLISS SMART COMBO", Text(Resource.Id.txtTitle));
        }

        [Fact]
        public void InfoScreen_ShowsLicenceErrorOrAbout()
        {
            logic.productname = "BLISS COMBO";
            logic.versionName = "2.5";
            // The "info" extra picks the content: "licerr" shows the licence error, "about" the
            // product name and "Version " plus versionName. The second start puts a new instance
            // in front, and Text reads from that one.
            Start(typeof(infoService), "info", "licerr");
            Assert.Equal("Licence error", Text(Resource.Id.txtTitle));
            Assert.Contains("BLISS COMBO", Text(Resource.Id.txtDetails));

            Start(typeof(infoService), "info", "about");
            Assert.Equal(("BLISS COMBO", "Version 2.5"), (Text(Resource.Id.txtTitle), Text(Resource.Id.txtDetails)));
        }

        [Fact]
        public void RenewalScreen_SaysTheLicenceExpired()
        {
            logic.productname = "BLISS COMBO";
            // The "mode" extra set to "expired" makes the screen build its sentence from the
            // product name.
            Start(typeof(activity_renewal), "mode", "expired");

            Assert.Equal("The licence of BLISS COMBO has expired.", Text(Resource.Id.txtDetails));
        }
    }
}
